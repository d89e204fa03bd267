/*
 * Maps each supported AcordFormId to the short form code the PDF service expects.
 */
using System;

namespace PrinoNo.ACORD
{
    public static class AcordFormIdExtensions
    {
       

        /// <summary>
        /// A plain acordFormId.ToString() call binds to the enum's own instance ToString, not to
        /// this method. For that reason AcordPDFInfo calls it by its class name. Any value not
        /// listed, including new enum members, throws ArgumentOutOfRangeException.
        /// </summary>
        public static string ToString(this AcordFormId acordFormId)
        {
            switch (acordFormId)
            {
                case AcordFormId.Form_80:
                    return "80";

                case AcordFormId.Form_81:
                    return "81";

                case AcordFormId.Form_84:
                    return "84";

                case AcordFormId.Form_90FL:
                    return "90FL";

                case AcordFormId.Form_91:
                    return "91";

                case AcordFormId.Form_99:
                    return "99";

                case AcordFormId.Form_301:
                    return "301";

                case AcordFormId.Form_302:
                    return "302";

                case AcordFormId.Form_303:
                    return "303";

                default:
                    throw new ArgumentOutOfRangeException(nameof(acordFormId));
            }
        }
    }
}
