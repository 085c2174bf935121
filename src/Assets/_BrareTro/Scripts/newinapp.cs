using UnityEngine;

// The in-app purchase script that Happy_level holds in its field inapp; nothing calls a member of it.
public class newinapp : MonoBehaviour {
}
