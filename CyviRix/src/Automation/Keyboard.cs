using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Sends single key presses to the window that has the focus (the browser field the code just
    /// clicked or filled). Where no keyboard input can be sent, nothing happens.
    /// </summary>
    public static class Keyboard
    {
        public static void PressTab() { Send("{TAB}"); }
        public static void PressEnter() { Send("{ENTER}"); }
        public static void PressSpaceBar() { Send(" "); }
        public static void PressArrowDown() { Send("{DOWN}"); }
        public static void PressArrowUp() { Send("{UP}"); }
        public static void PressArrowLeft() { Send("{LEFT}"); }
        public static void PressArrowRight() { Send("{RIGHT}"); }

        /// <summary>
        /// Types the text as it stands (characters that have a meaning to SendKeys are sent
        /// literally), then waits the given ticks.
        /// </summary>
        public static void Press(string text, double waitTicks = 0)
        {
            string keys = "";
            foreach (char c in text ?? "")
            {
                if ("+^%~(){}[]".IndexOf(c) >= 0)
                    keys += "{" + c + "}";
                else
                    keys += c;
            }
            Send(keys);
            if (waitTicks > 0)
                CF.WaitUsingTicks(waitTicks);
        }

        private static void Send(string keys)
        {
            try
            {
                SendKeys.SendWait(keys);
            }
            catch
            {
                // ignored
            }
        }
    }
}
