/*
 * Holds a scenario's first step, which subclasses set, and the step that follows the scenario.
 */
using System;

namespace LoadTest
{
    public class Scenario
    {
        public IStep FirstStep { get; protected set; }
        public IStep NextScenario { get; set; }
    }
}
