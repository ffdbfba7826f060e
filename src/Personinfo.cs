/*
 * Holds document and holder details as public text fields and has no behavior; Returnbody2 carries
 * one as its doc_info.
 */
using System;

namespace readcardback
{
    public class Personinfo
    {
        public string doc_type;
        public string doc_no;
        public string ch_name;
        public string en_name;
        public string birthday;
        public string sex;
        public string expire;
        public string pic;
        /// <summary>
        /// None of these fields is initialized, so each stays null until it is assigned.
        /// </summary>
        public String address;
        public String passport_type;
        public String country_code;
        public String nationality;
        public String nation;
        public string birth_place;
        public String issuing_date;
        public String issuing_place;
        public String issuing_authority;
        public String issuing_authority_en;
    }
}
