/* Stand-in for the native jni library that an Android device gives and this machine does not: the
   five functions that src/JavaVM.cs binds. There is no Java VM behind it; it keeps, per calling
   thread, whether that thread is attached. */
#define JNI_OK 0
#define JNI_ERR (-1)
#define JNI_EDETACHED (-2)

static __thread int attached;
static int destroyed;

int DestroyJavaVM(void)
{
    destroyed = 1;
    return JNI_OK;
}

int AttachCurrentThread(void)
{
    if (destroyed)
        return JNI_ERR;
    attached = 1;
    return JNI_OK;
}

int AttachCurrentThreadAsDaemon(void)
{
    return AttachCurrentThread();
}

int DetachCurrentThread(void)
{
    attached = 0;
    return JNI_OK;
}

int GetEnv(int version)
{
    return attached && !destroyed ? JNI_OK : JNI_EDETACHED;
}
