// Stand-in for HutongGames.PlayMaker.ActionCategoryAttribute (PlayMaker): an action's menu category (editor only).
using System;

namespace HutongGames.PlayMaker
{
    /// <summary>
    /// Only four categories exist in this stub, while PlayMaker's ActionCategory enum has many
    /// more.
    /// </summary>
    public enum ActionCategory { Application, StateMachine, Text, UI }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActionCategoryAttribute : Attribute
    {
        public string Category { get; }

        public ActionCategoryAttribute(string category) { Category = category; }
        public ActionCategoryAttribute(ActionCategory category) { Category = category.ToString(); }
    }
}
