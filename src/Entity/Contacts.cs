/*
 * Plain data holder for one contact, or for a distribution list when boolIsDist is true, with no
 * behaviour. It carries names, work details, three e-mail addresses, phone and fax numbers, and
 * business, home and other addresses, each split into street, city, state, postal code and
 * country. All string fields start null, and only the attachment path list is created up front.
 */
using System.Collections;

namespace Entity
{
    /// <summary>
    /// A contact, or with boolIsDist a distribution list, as FieldMapper fills it and NsfWriter
    /// writes it as a Person or a Group.
    /// </summary>
    public class Contacts
    {
        public string strFolderPath;
        /// <summary>
        /// False by default, so an object is a contact unless this is set.
        /// </summary>
        public bool boolIsDist;
        /// <summary>
        /// strGroupName, strMemberList and strMemberEmailAddresses are plain strings; nothing here
        /// splits them into members.
        /// </summary>
        public string strGroupName;
        public string strMemberList;
        public string strMemberEmailAddresses;
        public string strFirstName;
        public string strMiddleName;
        public string strLastName;
        public string strNickName;
        public string strBody;
        public string strDepartment;
        public string strCompanyName;
        public string strJobTitle;
        public string strOfficeLocation;
        public string strInternetFreeBusyAddress;
        public string strPagerNumber;
        public string strBuisnessTelNumber;
        public string strBuisness2TelNumber;
        public string strBuisnessFax;
        public string strBuisnessAddressCity;
        public string strBuisnessAddressPostalCode;
        public string strBuisnessAddressState;
        public string strBuisnessAddressStreet;
        public string strBuisnessAddressCountry;
        public string strHomeTelephoneNumber;
        public string strHome2TelNumber;
        public string strHomeFaxNumber;
        public string strHomeAddressCity;
        public string strHomeAddressCountry;
        public string strHomeAddressPostalCode;
        public string strHomeAddressState;
        public string strHomeAddressStreet;
        public string strOtherAddressCity;
        public string strOtherAddressCountry;
        public string strOtherAddressPostalCode;
        public string strOtherAddressState;
        public string strOtherAddressStreet;
        public string strOtherTelNumber;
        public string strCellPhoneNumber;
        public string strEmailAddress1;
        public string strEmailAddress2;
        public string strEmailAddress3;
        /// <summary>
        /// Created with the object and never null unless reassigned, so paths can be added straight
        /// away.
        /// </summary>
        public ArrayList obj_arrContactAttchPath = new ArrayList();
    }
}
