// Stand-in for the game's online leaderboard server: not the real service. Per board, the taps that each
// user posted, a user's new post replacing the old; kept in memory while the program runs.
using System.Collections.Generic;
using System.Linq;

public static class LeaderboardServer
{
    static Dictionary<string, Dictionary<string, int>> boards = new Dictionary<string, Dictionary<string, int>>();

    // Takes an Entry's ToDictionary(): user to taps.
    public static void Post(string board, Dictionary<string, int> entry)
    {
        if (!boards.ContainsKey(board))
        {
            boards[board] = new Dictionary<string, int>();
        }
        foreach (var pair in entry)
        {
            boards[board][pair.Key] = pair.Value;
        }
    }

    // The board's entries, best first.
    public static List<KeyValuePair<string, int>> Get(string board) =>
        boards.TryGetValue(board, out var entries) ? entries.OrderByDescending(e => e.Value).ToList() : new List<KeyValuePair<string, int>>();
}
