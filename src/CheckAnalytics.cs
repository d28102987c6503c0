/*
 * Sends Firebase Analytics events for level milestones and daily puzzle rewards. Each event name
 * is the upper-cased language string plus a fixed suffix, and each carries a "count" parameter of
 * 1. The static methods share no state, and the level method also reads GamePage's static logo
 * list.
 */
using UnityEngine;
using System;
using Firebase.Analytics;

public class CheckAnalytics
{
	private LogoDb db;
	public static void CheckAnalyticsLevel(string language, int level){
		// The level is lowered by one before matching, so a call with 11 logs _LEVEL_10 and a call
		// with 12 logs nothing.
		level--;
		switch (level) {
		case 1:
			FirebaseAnalytics.LogEvent(language.ToUpper()+"_LEVEL_1", "count", 1);
			break;
		case 10:
			FirebaseAnalytics.LogEvent(language.ToUpper()+"_LEVEL_10", "count", 1);
			break;
		case 50:
			FirebaseAnalytics.LogEvent(language.ToUpper()+"_LEVEL_50", "count", 1);
			break;
		case 100:
			FirebaseAnalytics.LogEvent(language.ToUpper()+"_LEVEL_100", "count", 1);
			break;
		case 200:
			FirebaseAnalytics.LogEvent(language.ToUpper()+"_LEVEL_200", "count", 1);
			break;
		case 400:
			FirebaseAnalytics.LogEvent(language.ToUpper()+"_LEVEL_400", "count", 1);
			break;
		}
		// This check is separate from the switch, so one call can log both a milestone event and
		// _LEVEL_SON.
		if (level == GamePage.LogoListForSelectedLanguage.Count) {
			FirebaseAnalytics.LogEvent (language.ToUpper () + "_LEVEL_SON", "count", 1);
		}
	}

	public static void DialogSuccessDailyPuzzle(string language){
		FirebaseAnalytics.LogEvent (language.ToUpper () + "_DAILY_PUZZLE", "count", 1);
	}

	public static void DailyPuzzleReward(string language, int reward){
		// Any reward other than 50, 100, 200 or 500 logs nothing.
		switch (reward) {
		case 50:
			FirebaseAnalytics.LogEvent (language.ToUpper () + "_DAILY_PUZZLE_2GUN", "count", 1);
			break;
		case 100:
			FirebaseAnalytics.LogEvent (language.ToUpper() + "_DAILY_PUZZLE_10GUN", "count", 1);
			break;
		case 200:
			FirebaseAnalytics.LogEvent (language.ToUpper() + "_DAILY_PUZZLE_20GUN", "count", 1);
			break;
		case 500:
			FirebaseAnalytics.LogEvent (language.ToUpper() + "_DAILY_PUZZLE_30GUN", "count", 1);
			break;
		}
	}
}
