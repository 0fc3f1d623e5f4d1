// 002's names for the AVI wrapper classes of 003 (one implementation, two names).
global using LogWriter = Animation.DocumentFile;
global using VideoStream = Animation.Document;
global using ImageSequence = Animation.NativeExporter;
