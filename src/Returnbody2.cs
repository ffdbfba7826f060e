/*
 * The same result shape as Returnbody, but doc_info is a Personinfo object.
 */
namespace readcardback
{
    public class Returnbody2
    {
        public int error_code;
        public string error_msg;
        public Personinfo doc_info;
    }
}
