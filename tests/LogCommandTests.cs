/*
 * Tests logging listeners, the file logger and delegate-backed commands. VRLog reaches the live
 * buffer and file loggers; a buffer logger keeps text until it is read with clearing or
 * ClearBuffer, and a file logger appends to a file it can switch or delete. Commands run C#
 * delegates for Do, Undo and Redo, and a throwing delegate is caught, logged and turned into an
 * invalid value.
 */
using System;
using System.IO;
using Xunit;

public class LogCommandTests {
  [Fact]
  public void LogReachesEveryLiveListener() {
    var first = new vrBufferLogger();
    var second = new vrBufferLogger();
    // Both loggers are alive for hello; only first remains for again. Each message is stored with
    // a trailing newline.
    QuaviTra.VRLog((int)VRLogLevelEnum.VRLogLevel_Info, "hello");
    second.Dispose();
    QuaviTra.VRLog((int)VRLogLevelEnum.VRLogLevel_Error, "again");
    // Plain GetBuffer leaves the text in place, so the call with true still sees both messages and
    // then empties the buffer.
    Assert.Contains("hello\n", first.GetBuffer());
    Assert.Contains("again\n", first.GetBuffer(true));
    Assert.Equal("", first.GetBuffer());
    vrLogListener asListener = first;
    // LogMessage through the base type reaches the buffer logger's own handling; GetBuffer(false)
    // does not clear, hence ClearBuffer.
    asListener.LogMessage("direct", 1);
    Assert.Equal("direct\n", first.GetBuffer(false));
    first.ClearBuffer();
    Assert.Equal("", first.GetBuffer());
    // A bare listener takes a message without throwing.
    new vrLogListener().LogMessage("nowhere", 1);
    Assert.Throws<ArgumentNullException>(() => QuaviTra.VRLog(0, null));
  }

  [Fact]
  public void FileLoggerWritesWhereItIsTold() {
    // A fresh directory under the temp folder keeps runs apart and is deleted recursively at the
    // end.
    string dir = Path.Combine(Path.GetTempPath(), "quavitra-" + Guid.NewGuid());
    Directory.CreateDirectory(dir);
    var logger = new vrFileLogger("a.log", dir);
    string a = Path.Combine(dir, "a.log");
    Assert.True(logger.IsCreated());
    Assert.Equal(a, logger.GetFileName());
    Assert.True(vrFileLogger.TestFileExistence(a));
    // A global VRLog call and a direct LogMessage both append to the file, in order.
    QuaviTra.VRLog(2, "one");
    logger.LogMessage("two", 2);
    Assert.Contains("one\ntwo\n", File.ReadAllText(a));

    // After ChangeFile only new messages go to b.log, which holds just three, while a.log keeps
    // its old text.
    Assert.True(logger.ChangeFile("b.log"));
    logger.LogMessage("three", 2);
    Assert.Equal("three\n", File.ReadAllText(Path.Combine(dir, "b.log")));
    Assert.DoesNotContain("three", File.ReadAllText(a));
    // DeleteFile removes the current file, b.log, and returns false once nothing is left; a
    // missing directory means the file is never created.
    Assert.True(logger.DeleteFile());
    Assert.False(logger.IsCreated());
    Assert.False(vrFileLogger.TestFileExistence(Path.Combine(dir, "b.log")));
    Assert.False(logger.DeleteFile());
    Assert.False(new vrFileLogger("x.log", Path.Combine(dir, "missing")).IsCreated());

    // A bare file name lands in the working directory; the default constructor picks a name of its
    // own.
    var inWorkingFolder = new vrFileLogger("quavitra-test.log");
    Assert.True(File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "quavitra-test.log")));
    inWorkingFolder.DeleteFile();
    var byDefault = new vrFileLogger();
    Assert.True(vrFileLogger.TestFileExistence(byDefault.GetFileName()));
    byDefault.DeleteFile();
    Directory.Delete(dir, true);
  }

  [Fact]
  public void CommandsDoUndoAndRedoThroughTheirDelegates() {
    int total = 0;
    // Do runs the first delegate with its argument, Redo reruns it with the last argument and Undo
    // passes that argument to the second: 0 + 5 = 5, 5 + 5 = 10, 10 − 5 = 5.
    var add = new vrCommand("Add", v => { total += v.GetInt(); return total; }, v => { total -= v.GetInt(); return null; });
    Assert.True(add.IsUndoable());
    Assert.Equal(5, add.Do(5).GetInt());
    Assert.Equal(10, add.Redo().GetInt());
    add.Undo();
    Assert.Equal(5, total);

    var once = new vrCommand("Once", v => v);
    // Without an undo delegate the command is not undoable; Redo before any Do gives an invalid
    // value and Undo does nothing visible.
    Assert.False(once.IsUndoable());
    Assert.True(once.Redo().IsInvalid());
    Assert.Equal("x", once.Do("x").GetString());
    once.Undo();
    var flagged = new vrCommand("Flagged", v => v, 3u);
    // Flags are stored as given and replaced whole by SetFlags.
    Assert.Equal(3u, flagged.GetFlags());
    flagged.SetFlags(8);
    Assert.Equal(8u, flagged.GetFlags());
    Assert.Equal(4u, new vrCommand("Both", v => v, v => v, 4).GetFlags());
    Assert.True(flagged.IsA("vrCommandBase"));
    Assert.Throws<ArgumentNullException>(() => once.Do(null));
  }

  class Doubler : vrCommandDirectorInterface {
    /// <summary>
    /// Overrides the native call and doubles the integer, 4 giving 8; the base class's own Call
    /// returns an invalid value.
    /// </summary>
    public override vrValue Call(vrValue iValue) { return iValue.GetInt() * 2; }
  }

  [Fact]
  public void DirectorsAnswerWithTheOverrideOrTheNativeCall() {
    Assert.Equal(8, new Doubler().Call(4).GetInt());
    Assert.True(new vrCommandDirectorInterface().Call(4).IsInvalid());
  }

  [Fact]
  public void FailingDelegatesAreLoggedAndGiveEmptyValues() {
    var log = new vrBufferLogger();
    var failing = new vrCommand("Fail", v => throw new InvalidOperationException("broken"));
    // The thrown exception is caught, its type and message go to the log and Do returns an invalid
    // value; a delegate returning null gives the same.
    Assert.True(failing.Do(1).IsInvalid());
    Assert.Contains("InvalidOperationException, Message: broken", log.GetBuffer());
    Assert.True(new vrCommand("Null", v => null).Do(1).IsInvalid());
    Assert.Throws<ArgumentNullException>(() => new vrCommand(null, v => v));
  }
}
