/*
 * Turns a User entity into flat strings for a system report, and also allows an empty instance
 * filled through settable properties. The User constructor copies the contact fields directly, may
 * swap first and last name depending on the user's culture, and joins all role names into one
 * comma-separated string.
 */
using Teldalia.Common.Entities;
namespace Teldalia.Client.Shared.Controls.ReportBaseForms.TeldaliaSystemReport
{
    public class UserReport
    {
        private string _UserName;
        private string _Description;
        private string _FirstName;
        private string _LastName;
        private string _Email;
        private string _Telephone;
        private string _Mobile;
        private string _UserRols;

        public UserReport()
        {
        }

        public UserReport(User user)
        {
            _UserName = user.UserName;
            _Description = user.Description;
            // When the user's language culture is "ko-KR", the two name fields are swapped, so
            // FirstName gets the user's LastName and LastName gets FirstName; every other culture
            // keeps them as given. user.Language must not be null here.
            _FirstName = user.Language.CultureName == "ko-KR" ? user.LastName : user.FirstName;
            _LastName = user.Language.CultureName == "ko-KR" ? user.FirstName : user.LastName;
            _Email = user.Email;
            _Telephone = user.Telephone;
            _Mobile = user.Mobile;

            // Builds the role text by repeated formatting: the first role name starts the string
            // and each later one is appended after ", ", so roles A, B and C give "A, B, C". With
            // no roles the loop never runs and UserRols stays null.
            for (int i = 0; i < user.UserRoles.Count; i++)
            {
                if (i == 0)
                {
                    _UserRols = string.Format("{0}", user.UserRoles[i].RoleName);
                }
                else
                {
                    _UserRols = string.Format("{0}, {1}", _UserRols, user.UserRoles[i].RoleName);
                }
            }
        }

        public string UserName
        {
            get { return _UserName; }
            set { this._UserName = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { this._Description = value; }
        }

        public string FirstName
        {
            get { return _FirstName; }
            set { this._FirstName = value; }
        }

        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }

        public string Email
        {
            get { return _Email; }
            set { this._Email = value; }
        }

        public string Telephone
        {
            get { return _Telephone; }
            set { this._Telephone = value; }
        }

        public string Mobile
        {
            get { return _Mobile; }
            set { this._Mobile = value; }
        }

        public string UserRols
        {
            get { return _UserRols; }
            set { this._UserRols = value; }
        }
    }
}
