/*
 * Describes one video input: slot index, per-slot index and a type string through plain
 * properties, plus a genlock flag that starts true. The fixed name has no public setter; it is
 * written only through assign_Fix_name and read through Fixed_Name, which returns null until then.
 */
namespace Common
{
    public class input_info
    {
        private string FixName;

        public string Fixed_Name
        {
            get { return FixName; }
        }


        public void assign_Fix_name(string name)
        {
            FixName = name;
        }
        

        private int _slot_index;
        private int _input_index;
        private string _input_type;

        /// <summary>
        /// Public field with no property around it, defaulting to true until something clears it.
        /// </summary>
        public bool bGenlockOK = true;
        

        public int slot_index
        {
            set
            {
                _slot_index = value;
            }
            get
            {
                return _slot_index;
            }
        }

        public int input_index
        {
            set
            {
                _input_index = value;
            }
            get
            {
                return _input_index;
            }
        }

        public string input_type
        {
            set
            {
                _input_type = value;
            }
            get
            {
                return _input_type;
            }
        }
 
    }
}
