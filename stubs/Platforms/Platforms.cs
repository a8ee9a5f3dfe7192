// Stand-in for Platforms (the mesh-swap example's platform helper): the platform, from Application.platform.
using UnityEngine;

public enum Platform { iPhone, Other }

public static class Platforms
{
    public static Platform platform => Application.platform == RuntimePlatform.IPhonePlayer ? Platform.iPhone : Platform.Other;
}
