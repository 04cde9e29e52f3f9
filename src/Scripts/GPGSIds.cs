/*
 * Groups eleven leaderboard identifier strings as compile-time constants, one per game mode, so
 * callers can pick a leaderboard by a named field instead of writing the string literal.
 */
using UnityEngine;

/// <summary>
/// Because these are const fields, each value is built into the code that uses it when that code is
/// compiled.
/// </summary>
public static class GPGSIds {
public const string leaderboard_bonkers = "LEADERBOARD_ID_BONKERS"; //Id
public const string leaderboard_numberandcolor = "LEADERBOARD_ID_NUMBERANDCOLOR"; //Id
public const string leaderboard_static = "LEADERBOARD_ID_STATIC"; //Id
public const string leaderboard_normal = "LEADERBOARD_ID_NORMAL"; //Id
public const string leaderboard_unreal = "LEADERBOARD_ID_UNREAL"; //Id
public const string leaderboard_veryeasy = "LEADERBOARD_ID_VERYEASY"; //Id
public const string leaderboard_sporadic = "LEADERBOARD_ID_SPORADIC"; //Id
public const string leaderboard_veryhard = "LEADERBOARD_ID_VERYHARD"; //Id
public const string leaderboard_easy = "LEADERBOARD_ID_EASY"; //Id
public const string leaderboard_marathon = "LEADERBOARD_ID_MARATHON"; //Id
public const string leaderboard_hard = "LEADERBOARD_ID_HARD"; //Id
}
