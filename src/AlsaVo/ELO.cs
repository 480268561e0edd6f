/*
 * Computes the rating changes for one match from the winner's and loser's scores and the K and D
 * factors.
 */
using System;

namespace AlsaVo
{
    public static class ELO
    {
        public static (int WinnerScoreDelta, int LoserScoreDelta) Calculate(int winnerScore, int loserScore, int K, int D)
        {
            float expectedLoserOutcome = 1f / (1f + MathF.Pow(10f, (loserScore - winnerScore) / (float)D));
            float expectedWinnerOutcome = 1f / (1f + MathF.Pow(10f, (winnerScore - loserScore) / (float)D));

            // With 1200 against 1000, K 32 and D 400, expectedLoserOutcome is 0.76, so the winner
            // gains floor(7.69) = 7 and the loser gets floor(-7.69) = -8, since flooring rounds
            // both down.
            float winnerDif = K * (1 - expectedLoserOutcome);
            float loserDif = K * (0 - expectedWinnerOutcome);

            return ((int)MathF.Floor(winnerDif), (int)MathF.Floor(loserDif));
        }
    }
}
