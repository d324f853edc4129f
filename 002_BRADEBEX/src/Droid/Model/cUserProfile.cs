/*
 * Holds a signed-in user's profile and turns it into display rows. toDisplayList picks one of two
 * layouts by AccountType: exactly "I" gives the individual layout, and any other value, null
 * included, gives the company layout. Optional fields that are null or empty show as "-".
 */
using System;
using System.Collections.Generic;

namespace BRADEBEX.Droid.Model
{
    public class cUserProfile
    {
        public int UserId { get; set; }
        public string SessionId { get; set; }
        public string Email { get; set; }
        public string UserName { get; set; }
        public string AccountType { get; set; }
        public string Gender { get; set; }
        public string ICNo { get; set; }
        public string DateOfBirth { get; set; }
        public string CompanyRegNo { get; set; }
        public string Address { get; set; }
        public string State { get; set; }
        public string Postcode { get; set; }

        public List<cListDetail> toDisplayList()
        {
            List<cListDetail> item = new List<cListDetail>();
            // The comparison is case-sensitive, so "i" falls into the company layout.
            if (AccountType == "I")
            {
                // Email and name are shown as they are, with no "-" fallback.
                item.Add(new cListDetail(Resource.String.email, Email, false));
                item.Add(new cListDetail(Resource.String.name, UserName, false));
                // The account type and gender texts are fixed English strings, unlike the labels,
                // which come from resources.
                item.Add(new cListDetail(Resource.String.accttype, "Individual", false));
                // Only "F" shows as Female; any other value, even empty or null, shows as Male.
                item.Add(new cListDetail(Resource.String.gender, Gender == "F" ? "Female" : "Male", false));
                item.Add(new cListDetail(Resource.String.ic, !string.IsNullOrEmpty(ICNo) ? ICNo : "-", false));
                item.Add(new cListDetail(Resource.String.dob, !string.IsNullOrEmpty(DateOfBirth) ? DateOfBirth : "-", false));
                item.Add(new cListDetail(Resource.String.address, !string.IsNullOrEmpty(Address) ? Address : "-", false));
                item.Add(new cListDetail(Resource.String.state, !string.IsNullOrEmpty(State) ? State : "-", false));
                item.Add(new cListDetail(Resource.String.postcode, !string.IsNullOrEmpty(Postcode) ? Postcode : "-", false));
            }
            else
            {
                item.Add(new cListDetail(Resource.String.email, Email, false));
                item.Add(new cListDetail(Resource.String.name, UserName, false));
                item.Add(new cListDetail(Resource.String.accttype, "Company", false));
                // The company layout shows the registration number in place of gender, IC and date
                // of birth.
                item.Add(new cListDetail(Resource.String.registration_no, !string.IsNullOrEmpty(CompanyRegNo) ? CompanyRegNo : "-", false));
                item.Add(new cListDetail(Resource.String.address, !string.IsNullOrEmpty(Address) ? Address : "-", false));
                item.Add(new cListDetail(Resource.String.state, !string.IsNullOrEmpty(State) ? State : "-", false));
                item.Add(new cListDetail(Resource.String.postcode, !string.IsNullOrEmpty(Postcode) ? Postcode : "-", false));
            }
            return item;
        }

    }
}
