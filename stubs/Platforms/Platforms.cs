// Stand-in for Platforms (the mesh-swap example's platform helper): the platform, from Application.platform.
using UnityEngine;

public enum Platform { iPhone, Android, Other }

public static class Platforms
{
    public static Platform platform
    {
        get
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
                return Platform.iPhone;
            if (Application.platform == RuntimePlatform.Android)
                return Platform.Android;
            return Platform.Other;
        }
    }
}
