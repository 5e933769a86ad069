/*
 * Describes one video output by slot index and per-slot index through plain properties. Its fixed
 * name is written only through assign_Fix_name and read through Fixed_Name, which returns null
 * before the first assignment.
 */
namespace Common
{
    public class output_info 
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
        private int _output_index;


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

        public int output_index
        {
            set
            {
                _output_index = value;
            }
            get
            {
                return _output_index;
            }
        }
    }
}
