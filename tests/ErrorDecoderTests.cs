/*
 * Checks how InterfaceHelper.ErrorDecoder turns an engine result code, an error text and a
 * function name into an exception. Some codes map to their own exception types. Other codes become
 * an EngineException that keeps the code and the text. For the codes tried here, an empty error
 * text returns without throwing.
 */
using System;
using pelvavio;
using pelvavio.Interface;
using Xunit;

public class ErrorDecoderTests
{
    [Fact]
    public void AFailedCallBecomesTheExceptionOfItsCode()
    {
        // Code 43 maps to FileFormatUnrecognizedException and passes the error text through
        // unchanged as its message.
        var e = Assert.Throws<FileFormatUnrecognizedException>(() => InterfaceHelper.ErrorDecoder(43, "not an image", "loadPicture"));
        Assert.Equal("not an image", e.Message);
    }

    [Theory]
    [InlineData(32, typeof(FileIOException), "disk gone")]
    [InlineData(3, typeof(OutOfMemoryException), "Engine is out of Memory")]
    [InlineData(1110, typeof(WrongCoordinates), null)]
    [InlineData(1108, typeof(PixelNotCalculated), "Color of Pixel not calculated")]
    public void ListedCodesMapToTheirExceptions(int code, Type expected, string message)
    {
        // Code 32 keeps the passed text, while codes 3 and 1108 replace it with a fixed message;
        // Record.Exception lets one body check both kinds.
        Exception e = Record.Exception(() => InterfaceHelper.ErrorDecoder(code, "disk gone", "f"));
        Assert.IsType(expected, e);
        // A null expected message means only the type is checked, as with WrongCoordinates.
        if (message != null)
            Assert.Equal(message, e.Message);
    }

    [Theory]
    [InlineData(1104)]
    [InlineData(5)]
    public void EngineCodesKeepCodeAndText(int code)
    {
        var e = Assert.Throws<EngineException>(() => InterfaceHelper.ErrorDecoder(code, "cancelled", "recalcRect"));
        Assert.Equal(code, e.ErrorCode);
        Assert.Equal("cancelled", e.Message);
    }

    [Fact]
    public void AnUnlistedCodeThrowsOnlyWithAnErrorText()
    {
        var e = Assert.Throws<EngineException>(() => InterfaceHelper.ErrorDecoder(123, "bad handle", "setOn"));
        Assert.Equal(123, e.ErrorCode);
        // An unlisted code gets a composed message: the Error enum name where one exists
        // (INVALID_HANDLE for 123) or else the bare number, then the function name, then the code
        // and the text on separate lines.
        Assert.Equal("Engine failure: INVALID_HANDLE in setOn\nErrorCode: 123\nErrorString: bad handle", e.Message);
        Assert.Contains("Engine failure: 4242 in setOn", Record.Exception(() => InterfaceHelper.ErrorDecoder(4242, "x", "setOn")).Message);

        // With an empty error text an unlisted code returns normally, whether it is passed as a
        // number or as the enum value.
        InterfaceHelper.ErrorDecoder(123, "", "setNumberOfOpenPictures");
        InterfaceHelper.ErrorDecoder(Error.INVALID_HANDLE, "", "setNumberOfOpenPictures");
    }
}
