// Stand-in for UnityEngine.KeyCode (Unity engine): the keys the scripts name (digits, - and =, F1 to F10), with Unity's values.
namespace UnityEngine
{
    public enum KeyCode
    {
        Minus = 45, Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Equals = 61,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10
    }
}
