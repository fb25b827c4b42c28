/*
 * Builds a fixed four-level tree of mock data: file nodes hold test plans, plans hold tests, and
 * tests hold dated test runs. Each constructor copies the given list into its own list, so the
 * nodes share element objects but not lists. All four file nodes therefore point to the same
 * single plan object, and every test holds the same three run objects.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.ObsaroTestAssistant.UI
{
  class MockReportselectionData
  {
    /// <summary>
    /// Returns four file nodes, each with one plan of four tests of three runs. That gives 4 × 1 ×
    /// 4 × 3 = 48 run entries, but only 3 distinct run objects.
    /// </summary>
    public static List<MockFileNode> GetMockReportSelections()
    {
      List<MockTestRun> testruns = new List<MockTestRun>();
      testruns.Add(new MockTestRun("Test Run", new DateTime(2018, 9, 1,3,34,10)));
      testruns.Add(new MockTestRun("Test Run", new DateTime(2018, 9, 2,4,45,10)));
      testruns.Add(new MockTestRun("Test Run", new DateTime(2018, 9, 5,4,34,19)));

      List<MockTest> tests = new List<MockTest>();
      tests.Add(new MockTest("H1-H0", testruns));
      tests.Add(new MockTest("H1-H2", testruns));
      tests.Add(new MockTest("H0-H3", testruns));

      tests.Add(new MockTest("X0-X3", testruns));

      List<MockTestPlan> testplans = new List<MockTestPlan>();
      testplans.Add(new MockTestPlan("12/31/1999 07:15:25", tests));

      return new List<MockFileNode>() { new MockFileNode("10MM604-1 (Two-winding Transformer)", testplans), 
                                            new MockFileNode("10MM604-2 (Two-winding Transformer)", testplans),
                                              new MockFileNode("C01695 5 (Unknown)", testplans),
                                                new MockFileNode("B49935 (Unknown)", testplans)
                                                                              };

    }
  }


  class MockFileNode
  {
    public string filename;
    public List<MockTestPlan> testplans = new List<MockTestPlan>();

    public MockFileNode(string name, List<MockTestPlan> list)
    {
      filename = name;

      // AddRange copies only the references, so later changes to the caller's list do not reach
      // this node's list, while edits to a shared plan object show up under every file node.
      testplans.AddRange(list);
    }
  }

  class MockTestPlan
  {
    public string testplan;
    public List<MockTest> tests = new List<MockTest>();

    public MockTestPlan(string name, List<MockTest> list)
    {
      testplan = name;
      tests.AddRange(list);
    }
  }

  class MockTest
  {
    public string testname;
    public List<MockTestRun> testrun = new List<MockTestRun> ();
    public MockTest(string name, List<MockTestRun> list)
    {
      testname = name;
      testrun.AddRange(list );
    }
  }

  class MockTestRun
  {
    public string testrun;
    public DateTime testdate;
    public MockTestRun(string name, DateTime run)
    {
      testrun = name;
      testdate = run;
    }
  }
}
