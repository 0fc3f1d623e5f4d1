// 003's names for types that stand complete in 002 App.Imaging or in ConversionOptions.
global using FrameEffect = App.Imaging.Selector;
global using AviStreamInfo = App.Imaging.GlyphWidthTable;
global using AviStreamFormat = App.Imaging.DibHeader;
global using AviCompressOptions = Animation.ConversionOptions.AviCompressOptions;
global using FrameMixer = App.Imaging.FrameGenerator;
