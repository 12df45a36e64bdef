/// <summary>
/// Holds the leaderboard identifier as a compile-time string constant for other code.
/// </summary>
public static class GPGSIds {
   
    
    public const string leaderboard_topscorer = "YOUR_LEADERBOARD_ID"; 
}
