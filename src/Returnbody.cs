/*
 * A result shape with an error code, a message, and document info as text.
 */
namespace readcardback
{
    public class Returnbody
    {

        public int error_code;
        public string error_msg;
        public string doc_info;
    }
}
