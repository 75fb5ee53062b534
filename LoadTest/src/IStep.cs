/*
 * Contract for one step: perform its action, then choose the following step.
 */
using System;

namespace LoadTest
{
    public interface IStep
    {
        void Action( Session s );
        IStep Next( Session s );
    }
}
