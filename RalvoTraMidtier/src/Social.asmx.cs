/*
 * The Social web service that the UI calls: accounts, friendships, posts with their pictures, and
 * the seeding of the database with simulated members, all kept in PostgreSQL.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.Services;
using Npgsql;
using RalvoTra.Midtier.Data;

namespace RalvoTra.Midtier
{
    /// <summary>
    /// Every web method opens its own connection through Util.Open and disposes it before
    /// returning; the only state shared between requests is the static seedStatus.
    /// </summary>
    [WebService(Namespace = "http://torderix.com/")]
    public class Social : WebService
    {
        /// <summary>
        /// One status object for the whole process, written by the seeding thread and read by
        /// request threads; each access takes a lock on it.
        /// </summary>
        static readonly SeedBackgroundStatus seedStatus = new SeedBackgroundStatus();
        /// <summary>
        /// Seeded accounts take a first and last name from these arrays at random.
        /// </summary>
        static readonly string[] firstNames = { "Anna", "Boris", "Clara", "David", "Eva", "Felix", "Greta", "Hugo" };
        static readonly string[] lastNames = { "Adams", "Brown", "Clark", "Dalton", "Evans", "Fisher", "Gray", "Hill" };

        [WebMethod]
        public string Test()
        {
            // Returns text such as "Accounts: 42".
            using (var c = Util.Open())
                return "Accounts: " + Util.Command(c, "SELECT count(*) FROM useraccount").ExecuteScalar();
        }

        [WebMethod]
        public string Register(string email, string password, string firstName, string lastName, string aboutMe)
        {
            using (var c = Util.Open())
            {
                // Returns a message when the email is taken and null on success; the lookup and
                // the insert are two separate statements.
                if (FindAccount(c, email) != null)
                    return "User with this e-mail address already exists.";
                // The id of 0 is not written: Insert lets the database assign it.
                Insert(c, UserAccount.CreateUserAccount(0, firstName, lastName, aboutMe, email, password));
                return null;
            }
        }

        [WebMethod]
        public bool LogIn(string email, string password)
        {
            using (var c = Util.Open())
            {
                UserAccount account = FindAccount(c, email);
                // An unknown email gives false; otherwise the password must equal the stored one
                // exactly.
                return account != null && account.Password == password;
            }
        }

        [WebMethod]
        [return: System.Xml.Serialization.XmlElement("newPassword")]
        public string ResetPassword(string email)
        {
            using (var c = Util.Open())
            {
                UserAccount account = FindAccount(c, email);
                if (account == null)
                    return null;
                // The "N" format is 32 hex digits without hyphens, so the new password is the
                // first 8 of them; it is saved and returned to the caller, and an unknown email
                // returns null.
                account.Password = Guid.NewGuid().ToString("N").Substring(0, 8);
                Util.Command(c, "UPDATE useraccount SET password = @p0 WHERE id = @p1", account.Password, account.Id).ExecuteNonQuery();
                return account.Password;
            }
        }

        [WebMethod]
        public UserInfo GetUserByEmail(string email)
        {
            // When no account has this email, FindAccount gives null and that null is passed to
            // the UserInfo constructor.
            using (var c = Util.Open())
                return new UserInfo(FindAccount(c, email));
        }

        [WebMethod]
        public UserInfo GetUserById(string selfEmail, int id)
        {
            using (var c = Util.Open())
            {
                // IsSelf and IsFriend are set only when the id exists; IsFriend requires a
                // confirmed friendship in either direction.
                UserAccount account = Util.Accounts(c, "a.id = @p0", id).FirstOrDefault();
                UserInfo user = new UserInfo(account);
                if (account != null)
                {
                    user.IsSelf = account.Email == selfEmail;
                    Friendship friendship = FindFriendship(c, selfEmail, id);
                    user.IsFriend = friendship != null && friendship.ConfirmationT != null;
                }
                return user;
            }
        }

        [WebMethod]
        public UserInfo Update(string email, string password, string firstName, string lastName, string aboutMe)
        {
            using (var c = Util.Open())
            {
                // An unknown email returns a blank UserInfo; an empty or null password keeps the
                // old one, while the names and about text are overwritten even when empty.
                UserAccount account = FindAccount(c, email);
                if (account == null)
                    return new UserInfo();
                if (!string.IsNullOrEmpty(password))
                    account.Password = password;
                account.FirstName = firstName;
                account.LastName = lastName;
                account.AboutMe = aboutMe;
                Util.Command(c, "UPDATE useraccount SET password = @p0, firstname = @p1, lastname = @p2, aboutme = @p3 WHERE id = @p4",
                    account.Password, account.FirstName, account.LastName, account.AboutMe, account.Id).ExecuteNonQuery();
                return new UserInfo(account);
            }
        }

        [WebMethod]
        public Friendship GetFriendship(string selfEmail, int otherId)
        {
            // Returns the row between the two members in either direction, pending or confirmed,
            // or null.
            using (var c = Util.Open())
                return FindFriendship(c, selfEmail, otherId);
        }

        [WebMethod]
        public UserInfo[] GetFriends(string selfEmail, int otherId)
        {
            // selfEmail is not used; the CASE picks the other end of each confirmed friendship of
            // otherId, so confirmed rows (3,7) and (9,3) give friends 7 and 9 for otherId 3.
            using (var c = Util.Open())
                return Util.Accounts(c, "a.id IN (SELECT CASE WHEN fromid = @p0 THEN toid ELSE fromid END FROM friendship WHERE confirmationt IS NOT NULL AND @p0 IN (fromid, toid))", otherId)
                    .Select(a => new UserInfo(a)).ToArray();
        }

        [WebMethod]
        public Friendship[] GetFriendRequests(string selfEmail)
        {
            // Pending requests sent to self, oldest first.
            using (var c = Util.Open())
                return Util.Query(c, ReadFriendship, "SELECT f.* FROM friendship f JOIN useraccount a ON a.id = f.toid WHERE a.email = @p0 AND f.confirmationt IS NULL ORDER BY f.requestt", selfEmail).ToArray();
        }

        [WebMethod]
        public void Friend(string selfEmail, int otherId)
        {
            // An unknown selfEmail makes FindAccount return null and the .Id access throw.
            using (var c = Util.Open())
                Friend(c, FindAccount(c, selfEmail).Id, otherId, DateTime.Now);
        }

        [WebMethod]
        public void UnFriend(string selfEmail, int otherId)
        {
            // Deletes the row between the two members in either direction, whether pending or
            // confirmed.
            using (var c = Util.Open())
                Util.Command(c, "DELETE FROM friendship WHERE @p0 IN (fromid, toid) AND @p1 IN (fromid, toid)", FindAccount(c, selfEmail).Id, otherId).ExecuteNonQuery();
        }

        [WebMethod]
        public void Post(string selfEmail, string summary, string text, Attachment pic)
        {
            using (var c = Util.Open())
            {
                // Ts is the server's current time; Picture is assigned only when one was sent,
                // otherwise Insert reads the default Attachment the getter creates.
                Post post = new Post { Summary = summary, Text = text, Ts = DateTime.Now };
                if (pic != null)
                    post.Picture = pic;
                Insert(c, FindAccount(c, selfEmail).Id, post);
            }
        }

        [WebMethod]
        public PostData[] GetPosts(int id, int n, int p)
        {
            // Pages are zero-based with n posts each: n = 20 and p = 2 skips 40 posts and returns
            // posts 41 to 60.
            using (var c = Util.Open())
                return Util.Posts(c, "p.userid = @p0", n, n * p, id);
        }

        [WebMethod]
        public PostData[] GetFriendFeed(string selfEmail, int n, int p)
        {
            // Self's own posts plus the posts of every member joined to self by a confirmed
            // friendship in either direction.
            using (var c = Util.Open())
                return Util.Posts(c, "a.email = @p0 OR a.id IN (SELECT CASE WHEN s.id = f.fromid THEN f.toid ELSE f.fromid END FROM friendship f JOIN useraccount s ON s.id IN (f.fromid, f.toid) WHERE s.email = @p0 AND f.confirmationt IS NOT NULL)",
                    n, n * p, selfEmail);
        }

        [WebMethod]
        public Attachment GetPostPicture(int id)
        {
            // Null when no post has this id or when its picture_data is NULL.
            using (var c = Util.Open())
                return Util.Query(c, r => r.IsDBNull(0) ? null : new Attachment
                    {
                        Data = (byte[])r[0],
                        FileName = r[1] as string,
                        MimeType = r[2] as string,
                        Size = r[3] as int?,
                        HashCode = r[4] as string
                    },
                    "SELECT picture_data, picture_filename, picture_mimetype, picture_size, picture_hashcode FROM post WHERE id = @p0", id).FirstOrDefault();
        }

        /// <summary>
        /// Returns at once; a background thread then simulates each day from start to end.
        /// </summary>
        [WebMethod]
        public void Seed(bool clear, int regsPerDay, int postsPerUser, int friendsPerUser, DateTime start, DateTime end)
        {
            // The folder path is resolved on the request thread, whose HTTP context the background
            // thread does not have; GetFiles throws if the folder is missing, before the status
            // changes.
            string[] pictures = Directory.GetFiles(Server.MapPath("~/App_Data/Seed"));
            // The status is reset before the thread starts, so a poll right after Seed already
            // sees InProgress.
            lock (seedStatus)
            {
                seedStatus.InProgress = true;
                seedStatus.Error = null;
                seedStatus.Progress = 0;
                seedStatus.CurrentDate = start.Date;
            }
            // A background thread does not keep the process alive; only the date parts of start
            // and end are passed.
            new Thread(() => SeedDays(clear, regsPerDay, postsPerUser, friendsPerUser, start.Date, end.Date, pictures)) { IsBackground = true }.Start();
        }

        [WebMethod]
        public SeedBackgroundStatus GetSeedProgress()
        {
            using (var c = Util.Open())
                lock (seedStatus)
                {
                    // The totals are counted fresh from the database on every poll, not by the
                    // seeding thread.
                    seedStatus.TotalUsers = Convert.ToInt32(Util.Command(c, "SELECT count(*) FROM useraccount").ExecuteScalar());
                    seedStatus.TotalPosts = Convert.ToInt32(Util.Command(c, "SELECT count(*) FROM post").ExecuteScalar());
                    return seedStatus;
                }
        }

        static void SeedDays(bool clear, int regsPerDay, int postsPerUser, int friendsPerUser, DateTime start, DateTime end, string[] pictures)
        {
            try
            {
                Random random = new Random();
                // Each picture file is loaded once; posts get copies of these attachments.
                Attachment[] attachments = pictures.Select(f => { var a = new Attachment(); a.FromFile(f); return a; }).ToArray();
                using (var c = Util.Open())
                {
                    if (clear)
                        Util.Command(c, "TRUNCATE friendship, post, useraccount RESTART IDENTITY").ExecuteNonQuery();
                    // ids starts with the existing accounts and grows with each day's
                    // registrations, so on each day every account known so far posts and makes
                    // friends.
                    var ids = Util.Query(c, r => r.GetInt32(0), "SELECT id FROM useraccount");
                    // Both ends count: an end two days after start gives 3 days; an end before
                    // start gives 0 or fewer days and the loop does not run.
                    int days = (end - start).Days + 1;
                    for (int d = 0; d < days; d++)
                    {
                        DateTime day = start.AddDays(d);
                        lock (seedStatus)
                            seedStatus.CurrentDate = day;
                        for (int i = 0; i < regsPerDay; i++)
                        {
                            string first = firstNames[random.Next(firstNames.Length)], last = lastNames[random.Next(lastNames.Length)];
                            // The email looks like first.last.<8 hex digits>@seed.example in lower
                            // case; every seeded account gets the password "password".
                            ids.Add(Insert(c, UserAccount.CreateUserAccount(0, first, last, "Hello, I am " + first + ".",
                                (first + "." + last + "." + Guid.NewGuid().ToString("N").Substring(0, 8) + "@seed.example").ToLower(), "password")));
                        }
                        foreach (int id in ids)
                        {
                            for (int i = 0; i < postsPerUser; i++)
                            {
                                // Ts is a random minute of the day, 0 to 1439 minutes after
                                // midnight.
                                Post post = new Post { Summary = "Post " + (i + 1) + " of " + day.ToShortDateString(), Text = "What happened on " + day.ToLongDateString() + ".", Ts = day.AddMinutes(random.Next(24 * 60)) };
                                // Next(3) == 0 gives about one post in three a picture, and only
                                // when picture files exist.
                                if (attachments.Length > 0 && random.Next(3) == 0)
                                    post.Picture = attachments[random.Next(attachments.Length)].Duplicate();
                                Insert(c, id, post);
                            }
                            for (int i = 0; i < friendsPerUser; i++)
                            {
                                // A random account, possibly one already picked; a pick equal to
                                // the user itself is skipped, so a user can make fewer than
                                // friendsPerUser attempts.
                                int other = ids[random.Next(ids.Count)];
                                if (other != id)
                                    Friend(c, id, other, day.AddMinutes(random.Next(24 * 60)));
                            }
                        }
                        lock (seedStatus)
                            seedStatus.Progress = (d + 1.0) / days;
                    }
                }
            }
            catch (Exception e)
            {
                lock (seedStatus)
                    seedStatus.Error = e.Message;
            }
            finally
            {
                lock (seedStatus)
                    seedStatus.InProgress = false;
            }
        }

        static UserAccount FindAccount(NpgsqlConnection c, string email)
        {
            // The lowest id with exactly this email, or null.
            return Util.Accounts(c, "a.email = @p0", email).FirstOrDefault();
        }

        static Friendship ReadFriendship(System.Data.IDataRecord r)
        {
            // A NULL confirmationt reads as DBNull, which the as cast turns into null.
            return new Friendship { FromId = (int)r["fromid"], ToId = (int)r["toid"], RequesT = (DateTime)r["requestt"], ConfirmationT = r["confirmationt"] as DateTime? };
        }

        static Friendship FindFriendship(NpgsqlConnection c, string selfEmail, int otherId)
        {
            // The first row that joins the account with this email and otherId, in either
            // direction.
            return Util.Query(c, ReadFriendship, "SELECT f.* FROM friendship f JOIN useraccount a ON a.id IN (f.fromid, f.toid) WHERE a.email = @p0 AND @p1 IN (f.fromid, f.toid)", selfEmail, otherId).FirstOrDefault();
        }

        /// <summary>
        /// Confirms the other's waiting request to self; else files a request from self unless one stands.
        /// </summary>
        static void Friend(NpgsqlConnection c, int selfId, int otherId, DateTime when)
        {
            // First tries to confirm a pending request from other to self; only when no row was
            // updated does it insert a request, and the NOT EXISTS skips the insert when any row
            // already joins the two. If 5 asked 8, Friend(8, 5) confirms that row; a later
            // Friend(5, 8) updates nothing and inserts nothing.
            if (Util.Command(c, "UPDATE friendship SET confirmationt = @p2 WHERE fromid = @p1 AND toid = @p0 AND confirmationt IS NULL", selfId, otherId, when).ExecuteNonQuery() == 0)
                Util.Command(c, "INSERT INTO friendship (fromid, toid, requestt) SELECT @p0, @p1, @p2 WHERE NOT EXISTS (SELECT 1 FROM friendship WHERE @p0 IN (fromid, toid) AND @p1 IN (fromid, toid))", selfId, otherId, when).ExecuteNonQuery();
        }

        static int Insert(NpgsqlConnection c, UserAccount a)
        {
            // RETURNING id hands back the id the database assigned; a.Id is ignored.
            return (int)Util.Command(c, "INSERT INTO useraccount (firstname, lastname, aboutme, email, password) VALUES (@p0, @p1, @p2, @p3, @p4) RETURNING id",
                a.FirstName, a.LastName, a.AboutMe, a.Email, a.Password).ExecuteScalar();
        }

        static void Insert(NpgsqlConnection c, int userId, Post p)
        {
            // All picture members are written; null members become SQL NULL through Util.Command,
            // and a NULL picture_data means no picture to Util.Posts and GetPostPicture.
            Util.Command(c, "INSERT INTO post (userid, summary, text, ts, picture_data, picture_filename, picture_mimetype, picture_size, picture_hashcode) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                userId, p.Summary, p.Text, p.Ts, p.Picture.Data, p.Picture.FileName, p.Picture.MimeType, p.Picture.Size, p.Picture.HashCode).ExecuteNonQuery();
        }
    }
}
