// Stand-ins for two outside assets: Control Freak 2's input, which reads the engine stand-in's
// keys, and the vehicle controller RCCCarControllerV2, a plain behaviour that can be switched off
// and on (driving is not rebuilt).
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Input.GetKeyDown(key);
        }
    }
}

public class RCCCarControllerV2 : MonoBehaviour
{
}
