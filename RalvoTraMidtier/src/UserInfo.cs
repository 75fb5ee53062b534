/*
 * Turns a stored member account into a flat profile view with a name, a description and three
 * flags; with no account it stays a placeholder for a member who is no longer registered.
 */
using RalvoTra.Midtier.Data;

namespace RalvoTra.Midtier 
{
    public class UserInfo
    {
        int id;
        string firstName;
        string lastName;
        string description;
        /// <summary>
        /// All three flags start false in the default constructor, and the account constructor sets
        /// all of them to true together.
        /// </summary>
        bool registered, friend, self;
        
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }
        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public bool IsRegistered
        {
            get { return registered; }
            set { registered = value; }
        }
        public bool IsFriend
        {
            get { return friend; }
            set { friend = value; }
        }
        public bool IsSelf
        {
            get { return self; }
            set { self = value; }
        }

        /// <summary>
        /// These are placeholder values: an Id of -1 marks that no stored account is behind the
        /// view, and the texts are what a view shows for a removed member.
        /// </summary>
        public UserInfo()
        {
            Id = -1;
            FirstName = "Unknown";
            LastName = "";
            Description = "User has unregistered";
            IsRegistered = false;
            IsSelf = false;
            IsFriend = false;
        }
        /// <summary>
        /// Runs the default constructor first, so a null account keeps every placeholder; a
        /// non-null account overwrites all fields and marks the view as registered, self and friend
        /// at once.
        /// </summary>
        public UserInfo(UserAccount account) : this()
        {
            if (account != null)
            {
                Id = account.Id;
                FirstName = account.FirstName;
                LastName = account.LastName;
                Description = account.AboutMe;
                IsRegistered = true; 
                IsSelf = true;
                IsFriend = true;
            }
        }
    }
}
