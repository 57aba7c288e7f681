/*
 * Formats seconds as minutes:seconds:hundredths; for example, 75.5 gives 1:15:50.
 */
using UnityEngine;

public class Utilss  {

   public static string formatTime(float time)
    {
        return (int)time / 60 + ":" + ((int)time % 60).ToString("D2") + ":" + ((int)((time * 100) % 100)).ToString("D2");
    }
}
