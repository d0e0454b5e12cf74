/*
 * Checks that JavaVM tracks attachment separately for each thread and refuses to attach once it
 * has been destroyed.
 */
using System.Threading;
using Xunit;

public class JavaVMTests
{
    [Fact]
    public void attaching_is_per_thread_until_the_vm_is_destroyed()
    {
        Assert.Equal(0, JavaVM.AttachCurrentThread());
        Assert.Equal(0, JavaVM.GetEnv(0x00010006));

        int otherThread = 0;
        // The new thread never attached, so it gets -2 even while the test thread is attached.
        Thread thread = new Thread(() => otherThread = JavaVM.GetEnv(0x00010006));
        thread.Start();
        thread.Join();
        Assert.Equal(-2, otherThread);

        Assert.Equal(0, JavaVM.DetachCurrentThread());
        Assert.Equal(-2, JavaVM.GetEnv(0x00010006));

        // Destroying is for good, so it comes last and in this one test.
        Assert.Equal(0, JavaVM.DestroyJavaVM());
        // After DestroyJavaVM, attaching returns -1.
        Assert.Equal(-1, JavaVM.AttachCurrentThreadAsDaemon());
    }
}
