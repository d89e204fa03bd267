using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace CyviRix
{
    /// <summary>
    /// Reads, answers and closes the browser's native dialogs (alerts, confirms, login prompts)
    /// through the Windows API. A dialog is looked for first as the popup of the browser window,
    /// then by its title, then as the "Message from webpage" box. Where no dialog or no Windows API
    /// is there, the text answers are empty and the actions do nothing.
    /// </summary>
    public static class DialogAutomation
    {
        private const string DialogClass = "#32770";
        private const uint WM_CLOSE = 0x0010;
        private const uint WM_SETTEXT = 0x000C;
        private const uint WM_GETTEXT = 0x000D;
        private const uint WM_GETTEXTLENGTH = 0x000E;
        private const uint BM_CLICK = 0x00F5;
        private const uint GW_ENABLEDPOPUP = 6;

        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool EnumChildWindows(IntPtr hWndParent, EnumWindowsProc lpEnumFunc, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, StringBuilder lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, string lParam);

        /// <summary>
        /// Closes the dialog in front of the browser window, whatever its title.
        /// </summary>
        public static void CloseDialogNoTitle(IntPtr hWnd)
        {
            try
            {
                IntPtr dialog = FindDialog(null, hWnd);
                if (dialog != IntPtr.Zero)
                    SendMessage(dialog, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// The message text of the dialog (its static labels, one a line); "" when there is none.
        /// </summary>
        public static string ReturnDialogText(string title, IntPtr hWnd)
        {
            try
            {
                IntPtr dialog = FindDialog(title, hWnd);
                if (dialog == IntPtr.Zero)
                    return "";

                List<string> lines = new List<string>();
                foreach (IntPtr child in GetChildren(dialog, "Static"))
                {
                    string text = GetText(child);
                    if (!string.IsNullOrWhiteSpace(text))
                        lines.Add(text);
                }
                return string.Join("\n", lines);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Clicks the button of the dialog whose caption is buttonText ("OK", "Cancel", ...); the
        /// ampersand of an access key is ignored.
        /// </summary>
        public static void CloseDialogByButtonText(string title, IntPtr hWnd, string buttonText)
        {
            try
            {
                IntPtr dialog = FindDialog(title, hWnd);
                if (dialog == IntPtr.Zero)
                    return;

                foreach (IntPtr button in GetChildren(dialog, "Button"))
                {
                    if (GetText(button).Replace("&", "").Trim().Equals(buttonText, StringComparison.OrdinalIgnoreCase))
                    {
                        SendMessage(button, BM_CLICK, IntPtr.Zero, IntPtr.Zero);
                        return;
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Answers an alert with its OK button, or closes it when it has none.
        /// </summary>
        public static void CloseAlert(string title, IntPtr hWnd)
        {
            try
            {
                IntPtr dialog = FindDialog(title, hWnd);
                if (dialog == IntPtr.Zero)
                    return;

                foreach (IntPtr button in GetChildren(dialog, "Button"))
                {
                    if (GetText(button).Replace("&", "").Trim().Equals("OK", StringComparison.OrdinalIgnoreCase))
                    {
                        SendMessage(button, BM_CLICK, IntPtr.Zero, IntPtr.Zero);
                        return;
                    }
                }
                SendMessage(dialog, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Fills a login prompt: the first text box gets the user name, the second the password,
        /// then OK is clicked. The URL is the title the prompt is looked for under.
        /// </summary>
        public static void FillDialog(string url, IntPtr hWnd, string userName, string password)
        {
            try
            {
                IntPtr dialog = FindDialog(url, hWnd);
                if (dialog == IntPtr.Zero)
                    return;

                List<IntPtr> edits = GetChildren(dialog, "Edit");
                if (edits.Count > 0)
                    SendMessage(edits[0], WM_SETTEXT, IntPtr.Zero, userName ?? "");
                if (edits.Count > 1)
                    SendMessage(edits[1], WM_SETTEXT, IntPtr.Zero, password ?? "");

                foreach (IntPtr button in GetChildren(dialog, "Button"))
                {
                    if (GetText(button).Replace("&", "").Trim().Equals("OK", StringComparison.OrdinalIgnoreCase))
                    {
                        SendMessage(button, BM_CLICK, IntPtr.Zero, IntPtr.Zero);
                        return;
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        private static IntPtr FindDialog(string title, IntPtr hWnd)
        {
            IntPtr dialog = IntPtr.Zero;
            if (hWnd != IntPtr.Zero)
            {
                // With no enabled popup GetWindow hands back the browser window itself.
                dialog = GetWindow(hWnd, GW_ENABLEDPOPUP);
                if (dialog == hWnd || !IsClass(dialog, DialogClass)) dialog = IntPtr.Zero;
            }
            if (dialog == IntPtr.Zero && !string.IsNullOrEmpty(title))
                dialog = FindWindow(DialogClass, title);
            if (dialog == IntPtr.Zero)
                dialog = FindWindow(null, "Message from webpage");
            return dialog;
        }

        private static bool IsClass(IntPtr hWnd, string className)
        {
            if (hWnd == IntPtr.Zero)
                return false;
            StringBuilder sb = new StringBuilder(256);
            GetClassName(hWnd, sb, sb.Capacity);
            return sb.ToString().Equals(className, StringComparison.OrdinalIgnoreCase);
        }

        private static List<IntPtr> GetChildren(IntPtr parent, string className)
        {
            List<IntPtr> children = new List<IntPtr>();
            EnumChildWindows(parent, (child, lParam) =>
            {
                if (IsClass(child, className))
                    children.Add(child);
                return true;
            }, IntPtr.Zero);
            return children;
        }

        private static string GetText(IntPtr hWnd)
        {
            int length = SendMessage(hWnd, WM_GETTEXTLENGTH, IntPtr.Zero, IntPtr.Zero).ToInt32();
            if (length <= 0)
                return "";
            StringBuilder sb = new StringBuilder(length + 1);
            SendMessage(hWnd, WM_GETTEXT, (IntPtr)sb.Capacity, sb);
            return sb.ToString();
        }
    }
}
