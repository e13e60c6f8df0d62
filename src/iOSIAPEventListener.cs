/// <summary>
/// A Unity component with no members, so attaching it adds no behaviour.
/// </summary>
public class iOSIAPEventListener : UnityEngine.MonoBehaviour
{
}
