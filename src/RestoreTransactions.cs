public class RestoreTransactions : UnityEngine.MonoBehaviour
{
    public RestoreTransactions()
    {
    }

    public virtual void Main()
    {
    }
}
