// Stand-in for Unity's script attributes, written for this project (not Unity's code): they only mark.
using System;

namespace UnityEngine
{
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }
}
