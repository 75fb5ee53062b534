/*
 * How a seeding of the database goes: the day being simulated, the share done, the error that
 * ended it, and how many accounts and posts the database holds.
 */
using System;

namespace RalvoTra.Midtier
{
    public class SeedBackgroundStatus
    {
        public DateTime CurrentDate { get; set; }
        public string Error { get; set; }
        public bool InProgress { get; set; }
        public double Progress { get; set; }
        public int TotalPosts { get; set; }
        public int TotalUsers { get; set; }
    }
}
