/*
 * Serializable question with text, five answer variant slots, an answer number, a topic index
 * where -1 means none, and two illustrations, each a type plus a file name or fragment text.
 */
namespace InquirerSpace
{
    using System;

    [Serializable]
    public class Question
    {
        public string Text;
        public string[] Variants = new string[5];
        public int CorrectAnswer;
        public int TopicNumber = -1;
        public IllustrationType IllustrationTypeFig1;
        public string Fig1 = "";
        public IllustrationType IllustrationTypeFig2;
        public string Fig2 = "";

        public bool isEmpty()
        {
            if (Text == null) return true;
             if (Text.Length == 0) return true;
             return false;
        }
    }
}
