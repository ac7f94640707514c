/*
 * Unlocks a Steam achievement by name and stores the stats, only when SteamManager reports that
 * Steam is initialized.
 */
using UnityEngine;

public class SteamScriptNew : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (SteamManager.Initialized)
        {

        }
    }

    public void AddAchivment(string aName)
    {
        try
        {
            if (SteamManager.Initialized)
            {
                Steamworks.SteamUserStats.SetAchievement(aName);

                // A failure while storing is logged; any other exception in the outer block is
                // swallowed without a log.
                try
                {
                    Steamworks.SteamUserStats.StoreStats();

                    Debug.Log("achivment: " + aName + " stored");
                }
                catch
                {
                    Debug.Log("StroreStatsError");
                }
            }
        }
        catch
        {

        }
    }


}
