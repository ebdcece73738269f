// Stand-in for the native VR kernel: VRLog and the log listeners that receive it. Every listener
// alive when a message is logged receives it, in the order the listeners were made.
#include "kernel.h"
#include <unistd.h>

struct Listener : Ref {
  virtual void log(const std::string& message, int level) {}
};

struct BufferLogger : Listener {
  std::string buffer;
  void log(const std::string& message, int level) override { buffer += message + "\n"; }
};

// Appends each message as a line of its file; the file is made when the logger is.
struct FileLogger : Listener {
  std::string folder, file;
  bool created = false;
  FileLogger(const std::string& name, const std::string& path) : folder(path) { open(name); }
  std::string path() const { return folder.empty() ? file : folder + "/" + file; }
  bool open(const std::string& name) {
    file = name;
    FILE* f = fopen(path().c_str(), "a");
    created = f != nullptr;
    if (f) fclose(f);
    return created;
  }
  void log(const std::string& message, int level) override {
    FILE* f = created ? fopen(path().c_str(), "a") : nullptr;
    if (!f) return;
    fprintf(f, "%s\n", message.c_str());
    fclose(f);
  }
};

SF(void, VRLog, (int level, const char* text), REQ(text)
   for (auto& live : g_live) if (Listener* l = dynamic_cast<Listener*>(live.second)) l->log(text, level);)

SF(void*, new_vrLogListener, (), return new Listener;)
DELETE(vrLogListener)
FN(void, Listener, vrLogListener_LogMessage, (void* self_, const char* m, int level), REQ(m) s->log(m, level);)

SF(void*, new_vrBufferLogger, (), return new BufferLogger;)
DELETE(vrBufferLogger)
UPCAST(vrBufferLogger)
FN(void, BufferLogger, vrBufferLogger_LogMessage, (void* self_, const char* m, int level), REQ(m) s->log(m, level);)
FN(char*, BufferLogger, vrBufferLogger_GetBuffer__SWIG_0, (void* self_, int clear),
   char* r = dup(s->buffer);
   if (clear) s->buffer.clear();
   return r;)
GET(BufferLogger, vrBufferLogger_GetBuffer__SWIG_1, char*, dup(s->buffer))
FN(void, BufferLogger, vrBufferLogger_ClearBuffer, (void* self_), s->buffer.clear();)

SF(void*, new_vrFileLogger__SWIG_0, (const char* file, const char* path), REQ(file) REQ(path) return new FileLogger(file, path);)
SF(void*, new_vrFileLogger__SWIG_1, (const char* file), REQ(file) return new FileLogger(file, "");)
SF(void*, new_vrFileLogger__SWIG_2, (), return new FileLogger("log.txt", "");)
DELETE(vrFileLogger)
UPCAST(vrFileLogger)
SF(int, vrFileLogger_TestFileExistence, (const char* file), REQ(file) return access(file, F_OK) == 0;)
FN(void, FileLogger, vrFileLogger_LogMessage, (void* self_, const char* m, int level), REQ(m) s->log(m, level);)
GET(FileLogger, vrFileLogger_GetFileName, char*, dup(s->path()))
FN(int, FileLogger, vrFileLogger_ChangeFile, (void* self_, const char* file), REQ(file) return s->open(file);)
FN(int, FileLogger, vrFileLogger_DeleteFile, (void* self_),
   if (!s->created || remove(s->path().c_str()) != 0) return 0;
   s->created = false;
   return 1;)
GET(FileLogger, vrFileLogger_IsCreated, int, s->created)
