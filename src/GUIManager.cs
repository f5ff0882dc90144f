/*
 * Forwards each immediate-mode GUI pass to animDeathPlayer.SGUI.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
    public AnimDeathPlayer animDeathPlayer;

    private void OnGUI()
    {
        GUIother();
    }

    void GUIother()
    {
        animDeathPlayer.SGUI();
    }
}
