/*
 * Checks ShellTool against the running host. GetLimitValue(min, value, max) clamps the value into
 * the range, and IsDebugMode and IsJJYMTK6572 are both false here. LinuxCore_Version and Pid match
 * the kernel release and the process id, Tid differs between threads, and TickCount rises by at
 * least the time slept.
 */
using Com.Tool;

namespace Com.Tool.Tests;

public class ShellToolTests
{
    [Fact]
    public void GetLimitValueClampsIntoTheRange()
    {
        Assert.Equal(1, ShellTool.GetLimitValue(1, -5, 10));
        Assert.Equal(4, ShellTool.GetLimitValue(1, 4, 10));
        Assert.Equal(10, ShellTool.GetLimitValue(1, 50, 10));
    }

    [Fact]
    public void TheTestHostIsNotADebugBuild()
    {
        // Application.Context reads the entry assembly, which under the test runner is the
        // runner's host and not this test assembly, so the result follows how the host was built.
        Assert.False(ShellTool.IsDebugMode(Android.App.Application.Context));
    }

    [Fact]
    public void ThisMachineIsNoJJYMTK6572()
    {
        Assert.False(ShellTool.IsJJYMTK6572);
    }

    [Fact]
    public void LinuxCoreVersionIsTheKernelRelease()
    {
        // .NET 10's OSDescription names the distribution here, so the kernel's own release is read.
        Assert.Equal(File.ReadAllText("/proc/sys/kernel/osrelease").Trim(), ShellTool.LinuxCore_Version);
    }

    [Fact]
    public void PidIsThisProcessAndTidIsPerThread()
    {
        Assert.Equal(Environment.ProcessId, ShellTool.Pid);
        int tid = ShellTool.Tid, other = 0;
        var thread = new Thread(() => other = ShellTool.Tid);
        thread.Start();
        thread.Join();
        Assert.Equal(tid, ShellTool.Tid);
        Assert.NotEqual(tid, other);
    }

    [Fact]
    public void TickCountGrowsAcrossSleep()
    {
        long before = ShellTool.TickCount;
        ShellTool.Sleep(50);
        Assert.True(ShellTool.TickCount - before >= 50);
    }
}
