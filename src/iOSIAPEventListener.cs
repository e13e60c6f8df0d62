public class iOSIAPEventListener : UnityEngine.MonoBehaviour
{
    public iOSIAPEventListener()
    {
    }

    public virtual void Main()
    {
    }
}
