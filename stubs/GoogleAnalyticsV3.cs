// Stand-in for Google's analytics plugin: writes each call to the console instead of sending it.
using System;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void StartSession() { Console.WriteLine("Analytics: session started"); }

	public void LogScreen(string title) { Console.WriteLine("Analytics: screen " + title); }
}
