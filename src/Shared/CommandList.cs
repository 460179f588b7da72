/*
 * Builds, once, a list holding every value of the Command enum, and hands out that same list
 * instance to all callers.
 */
using System;
using System.Collections.Generic;

namespace Shared
{
    public static class CommandList
    {
        static CommandList()
        {
            commandList = new List<Command>();
            // Enum.GetValues returns the values sorted by their underlying numeric value, not in
            // declaration order.
            Array commandArray = Enum.GetValues(typeof(Command));
            foreach (object o in commandArray)
            {
                commandList.Add((Command)o);
            }
        }
        private static List<Command> commandList;
        public static List<Command> GetCommandList
        {
            get
            {
                // The shared instance is returned rather than a copy, so any change a caller makes
                // is seen everywhere.
                return commandList;
            }
            private set
            {
                commandList = value;
            }
        }
    }
}
