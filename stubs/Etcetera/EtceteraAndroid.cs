// Stand-in for the Etcetera Android plugin: showAlert records and prints the alert; no dialog opens and no button is pressed.
using System.Collections.Generic;
using UnityEngine;

public static class EtceteraAndroid
{
	// Each alert as "title|message|yes|no".
	public static readonly List<string> calls = new List<string>();
	public static void showAlert(string title, string message, string positiveButton, string negativeButton)
	{
		string call = title + "|" + message + "|" + positiveButton + "|" + negativeButton;
		calls.Add(call);
		Debug.Log("EtceteraAndroid.showAlert " + call);
	}
}
