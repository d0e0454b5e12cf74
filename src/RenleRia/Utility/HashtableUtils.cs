using System.Collections;
using System.Text;

namespace RenleRia.Utility
{
    // Helper class to simplify using hashtables
    // Provides a static function to print the contents
    // Provides a function to get an array of the string keys.
    public class HashtableUtils
    {
        public HashtableUtils()
        {
        }

        // Place a hashtable in the Second argument to start at a lower level if needed.
        // If second argument is not present print using default format.
        public static string print_hashtable(Hashtable table, StringBuilder text_object = null)
        {
            bool base_level = false;

            if (text_object == null)
            {
                text_object = new StringBuilder("HashTable contents: {");
                base_level = true;
            }

            foreach (DictionaryEntry pair in table)
            {
                if (pair.Value is Hashtable)
                {
                    text_object.Append(pair.Key.ToString() + " : {");
                    print_hashtable((Hashtable)pair.Value, text_object);
                }
                else
                {
                    text_object.Append(pair.Key.ToString() + " : " + (pair.Value == null ? "(null)" : pair.Value.ToString()) + "\n");
                }
            }

            text_object.Append("}");

            if (base_level)
            {
                return text_object.ToString();
            }
            else
            {
                text_object.Append(", ");
                return null;
            }
        }

        // Takes a hashtable and returns its keys
        // as a string array.
        public static string[] get_keys_string_array(Hashtable table)
        {
            string[] keys = new string[table.Keys.Count];
            int i = 0;

            foreach (DictionaryEntry pair in table)
            {
                keys[i++] = pair.Key.ToString();
            }

            return keys;
        }
    }
}
