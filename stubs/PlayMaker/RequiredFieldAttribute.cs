// Stand-in for HutongGames.PlayMaker.RequiredFieldAttribute (PlayMaker): marks a field the editor requires.
using System;

namespace HutongGames.PlayMaker
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RequiredFieldAttribute : Attribute { }
}
