// Stand-in for Mono.Android's Android.Runtime.ResourceIdManager, which only an Android build has.
// On Android it fixes up the resource ids of a library; here the ids stay as generated.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
