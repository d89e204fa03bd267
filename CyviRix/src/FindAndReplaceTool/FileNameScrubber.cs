using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CyviRix.FindAndReplaceTool
{

    public class FileNameScrubber
    {
        /// <summary>
        /// Input that is only invalid characters comes back as an empty string. A null filename
        /// throws instead of returning.
        /// </summary>
        public static string CleanFileName1(string filename)
        {

            string output = filename;

            // 1. Remove the invalid file name characters
            output = string.Concat(output.Split(Path.GetInvalidFileNameChars(),System.StringSplitOptions.RemoveEmptyEntries));

            // 2. Stay under the 255 character limit for Windows
            if (output.Length > 250)
            {
                // Truncation runs after removal, so a 300-character name with 10 invalid
                // characters is cut from 290 down to 250.
                output = output.Substring(0, 250);
            }

            // 3. Done
            return output;
        }


        public static string CleanFileName2(string filename)
        {
            StringBuilder builder = new StringBuilder();

            char[] illegalCharacters = Path.GetInvalidFileNameChars();

            // 1. Loop through each character in the original filename
            foreach (char c in filename)
            {
                // 2. Check if the current character is in the list of invalid characters.
                //    If it's not, append the character to the new filename.
                if (!illegalCharacters.Contains(c))
                {
                    builder.Append(c);
                }
            }

            // 3. The cleaned filename is now stored in the builder.
            //    We convert it back to a string and return it.
            return builder.ToString();
        }


        /// <summary>
        /// This also strips invalid path characters, so it can remove more than the other versions
        /// do.
        /// </summary>
        public static string CleanFileName3(string filename)
        {
            // Holds invalid filename chars and invalid path chars.
            string regexSearch = string.Format("{0}{1}", new string(Path.GetInvalidFileNameChars()), new string(Path.GetInvalidPathChars()));

            // The regex matches invalid chars here
            Regex r = new Regex(string.Format("[{0}]", Regex.Escape(regexSearch)));

            // Hence, remove all characters contained in "r" via "" string. 
            return r.Replace(filename, "");
        }


        /// <summary>
        /// This gives the same result as CleanFileName2, using LINQ instead of a loop.
        /// </summary>
        public static string CleanFileName4(string filename)
        {
            // 1. Get the invalid characters
            char[] invalidChars = Path.GetInvalidFileNameChars();

            // 2. Convert the string into a character collection
            var charCollection = filename.ToCharArray();

            // 3. Use Linq's Extension methods to filter the resulting char collection based on the invalid characters
            return new string(charCollection.Where(c => !invalidChars.Contains(c)).ToArray());
        }

        /// <summary>
        /// Each invalid character becomes an underscore rather than being dropped, so length is
        /// kept: "a:b" gives "a_b". Different inputs can end up with the same name, as "a:b" and
        /// "a?b" both give "a_b".
        /// </summary>
        public static string CleanFileName5(string filename)
        {
            string output = filename;

            foreach (var invalidFileNameChar in Path.GetInvalidFileNameChars())
            {
                output = output.Replace(invalidFileNameChar, '_');
            }
            return output;
        }
    }
}
