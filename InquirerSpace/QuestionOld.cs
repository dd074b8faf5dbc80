/*
 * Serializable question with the same layout as Question but different illustration field names.
 * The questions file binder rejects it, and isEmpty treats null or empty text as blank.
 */
namespace InquirerSpace
{
    using System;

    [Serializable]
    public class QuestionOld
    {
        public string Text;
        public string[] Variants = new string[5];
        public int CorrectAnswer;
        public int TopicNumber = -1;
        public IllustrationType FileNameIllustrationType1;
        public string PicOrProgFileName1 = "";
        public IllustrationType FileNameIllustrationType2;
        public string PicOrProgFileName2 = "";

        public bool isEmpty()
        {
            if (Text == null) return true;
            if (Text.Length == 0) return true;
            return false;
        }
    }
}
