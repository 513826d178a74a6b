// The start's builder of scene 0's page buttons, settings page (sound, music, language, erase, exit), the windows
// IntManager instantiates, the labels that follow the language, and the debug cheat buttons.
using System;
using UnityEngine;
using static Play.Budowa;

namespace Play
{
	public static class MenuUstawienia
	{
		public static void Build(IntManager im, Transform panel)
		{
			// The page buttons: the scene wires each button's onClick to IntManager.
			Wire(im.Btn_Setings, im, "SetingsButton");
			Wire(im.Btn_Store, im, "ShopButton");
			Wire(im.Btn_Back, im, "BackButton");
			Wire(Obj("Btn_Results", panel), im, "EndButton");
			im.TotalCoinsLabel.gameObject.AddComponent<FontSetupNumbers>().Label = im.TotalCoinsLabel;
			Tekst(im.DystryctLabel, 3, true);	// IntManager writes "district n"

			// The settings page (-1).
			Transform s = Obj("Strona_Ustawienia", panel, 0, 4000).transform;
			Tekst("SetingsTitle", s, 27);
			btn_Sound snd = Button<btn_Sound>("btn_Sound", s);
			snd.Zasklepka = Obj("ZasklepkaSound", snd.transform);
			btn_muza muz = Button<btn_muza>("btn_muza", s);
			muz.Zasklepka = Obj("ZasklepkaMuza", muz.transform);
			// The scene's own Btn__Language is hidden by every page change; this one opens the same window.
			Wire(Obj("Btn_Language", s), im, "LanguageWindow");
			Wire(Obj("Btn_EraseData", s), im, "EraseData");
			Tekst("EraseTitle", s, 45);
			Wire(Obj("Btn_Exit", s), im, "ExitWindow");

			im.WindowsLanguage = Prefab("WindowsLanguage", g =>
			{
				WinLAnguage w = g.AddComponent<WinLAnguage>();
				Tekst("LanguageTitle", g.transform, 46);
				w.Btny = new UIToggle[7];
				for (int i = 0; i < 7; i++)
				{
					btnLang b = Button<btnLang>("btnLang" + i, g.transform);
					b.id = i;
					b.WindLanguageSkr = w;
					w.Btny[i] = b.gameObject.AddComponent<UIToggle>();
				}
				Wire(Obj("btnCloseLanguage", g.transform), w, "Close");
			}).gameObject;
			im.WindowsDataErase = Okno("WindowsDataErase", 44, w => Button<btnYesReset>("btnYesReset", w.transform).WindSkr = w);
			im.WindowsExit = Okno("WindowsExit", 134, w => Button<btnExit>("btnExit", w.transform));

			// The debug cheats.
			Wire(Obj("Btn_Add100Coins", s), im, "Add_100_Coins");
			Wire(Obj("Btn_Add1District", s), im, "Add_1_District");
			Button<btnDebug>("btnDebugMoney", s).Money = true;
			Button<btnDebug>("btnDebugLevel", s);
		}

		static void Wire(GameObject go, MonoBehaviour cel, string metoda)
		{
			go.AddComponent<UIButton>().onClick.Add(new EventDelegate(cel, metoda));
		}

		/// <summary>A window prefab: Window scales it in and out, a question, its own buttons and "no".</summary>
		static GameObject Okno(string name, int tekst, Action<Window> przyciski)
		{
			return Prefab(name, g =>
			{
				Window w = g.AddComponent<Window>();
				w.trans = g.transform;
				Tekst("Question", g.transform, tekst);
				przyciski(w);
				Button<btn_no_close>("btn_no_close", g.transform).WindSkr = w;
			}).gameObject;
		}
	}
}
