// Replaces LibTessDotNet's Vec3 (src/LibTessDotNet/LibTessTypes.cs names it): a plain 3D point.
namespace LibTessDotNet
{
	public struct Vec3
	{
		public float X, Y, Z;
	}
}
