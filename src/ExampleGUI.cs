/*
 * Gives an on-screen toggle that switches every IK solver in the scene off or on by deactivating
 * and reactivating their GameObjects.
 */
using UnityEngine;

/// <summary>
/// This is an example script for inverse kinematics in 2D so arms and legs can follow animated hands/feet.
/// </summary>

public class ExampleGUI : MonoBehaviour
{
	bool disabled;
	IKSolver2D[] solvers;

	void Start()
	{
		// Solvers are collected once at Start because FindObjectsOfType skips inactive objects, so
		// a later search would miss the ones this script has disabled.
		solvers = (IKSolver2D[])FindObjectsOfType(typeof(IKSolver2D));
	}

	void OnGUI()
	{
		GUI.color = Color.black;
		GUI.Label(new Rect(50, 50, 400, 50), "IK arms/legs following animated hands/feet");
		GUI.Label(new Rect(50, 70, 400, 50), "Arms and legs are not animated, they are just following.");
		GUI.Label(new Rect(50, 90, 400, 50), "Can be used with SmoothMoves or any other animiation");
		GUI.color = Color.white;

		if (!disabled)
		{
			if (GUI.Button(new Rect(50, 150, 200, 50), "Disable IK solvers"))
			{
				disabled = true;

				foreach (IKSolver2D solver in solvers)
				{
					solver.gameObject.SetActive(false);
				}
			}
		}
		else
		{
			if (GUI.Button(new Rect(50, 150, 200, 50), "Enable IK solvers"))
			{
				disabled = false;

				foreach (IKSolver2D solver in solvers)
				{
					solver.gameObject.SetActive(true);
				}
			}
		}
	}
}
