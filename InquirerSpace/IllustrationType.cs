/*
 * What a question illustration slot holds: nothing, a picture, or program text.
 */
namespace InquirerSpace
{
    public enum IllustrationType
    {
        Nothing,
        Picture,
        ProgramFragment
    }
}
