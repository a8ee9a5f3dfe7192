// Stand-in for HutongGames.PlayMaker.TooltipAttribute (PlayMaker): editor help text.
using System;

namespace HutongGames.PlayMaker
{
    public sealed class TooltipAttribute : Attribute
    {
        public string Text { get; }

        public TooltipAttribute(string text) { Text = text; }
    }
}
