/*
 * Holds each session's inputs that steps read: the target site's base address, login credentials,
 * profile fields and an Id.
 */
using System;

namespace LoadTest
{
    public class Data
    {
        public Uri Target { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string About { get; set; }
        public int Id { get; set; }
    }
}
