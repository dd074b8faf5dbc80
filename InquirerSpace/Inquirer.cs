/*
 * Holds a questionnaire as an ordered list of questions and a list of topic names that questions
 * reference by 0-based index, with -1 meaning no topic. Callers address questions by 1-based
 * numbers. SaveToFile serializes the questions and then the topics, and copies picture
 * illustrations from a temporary working directory into a "<name> resources" folder beside the
 * file. LoadFromFile and AddFromFile read the same two objects back, merge topics when questions
 * are already loaded, and copy the resource pictures into the working directory. The class can
 * also write an HTML-style report from statistics whose answers line up with the questions by
 * position, and can narrow itself to chosen topics.
 */
namespace InquirerSpace
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.IO;

    public class Inquirer
    {
        // Внутреннее хранилище вопросов
        private List<Question> Questions = new List<Question>();

        // Внутреннее хранилище топиков
        private List<string> topics = new List<string>();
        /// <summary>
        /// Returns the live list, so changes a caller makes to it go straight into the
        /// questionnaire.
        /// </summary>
        public List<String> Topics
        {
            get { return topics; }
        }

        // Пустой конструктор  
        public Inquirer ()
        {}

        // Конструктор с указанием пути к файлу вопросов
        public Inquirer(String PathToQuestions,string TempFilesDirectory)
        {
            // Loading empties and recreates TempFilesDirectory when it is a non-empty string, so
            // constructing an instance clears that folder.
            LoadFromFile(PathToQuestions,TempFilesDirectory);
        }
        // Сохранение опросника в файл
        public void SaveToFile(String PathToQuestions,string TempFilesDirectory)
        {
            // The resources folder sits beside the questions file, so C:\q\test.dat gives
            // C:\q\test resources. An existing folder is renamed to a __temp backup, so the save
            // starts without it and writes only the current pictures.
            String ResourcesDir = Path.GetDirectoryName(PathToQuestions) + @"\" + Path.GetFileNameWithoutExtension(PathToQuestions) + " resources";
            if (Directory.Exists(ResourcesDir))
            {
                Directory.Move(ResourcesDir, ResourcesDir + "__temp");
            }
            
            try
            {
                // Pictures are renamed by their current 1-based position and slot. Question 3's
                // first picture becomes pic3_1 with its original extension, whatever its temporary
                // name was.
                int questionNumber = 0;
                foreach (Question ques in Questions)
                {
                    questionNumber++;
                    if (ques.IllustrationTypeFig1 == IllustrationType.Picture)
                    {
                        string newFileName = @"pic" + questionNumber.ToString() + @"_1" + Path.GetExtension(ques.Fig1);
                        // TempFilesDirectory is joined by plain concatenation, so it must end with
                        // a separator, and Fig1 must hold a file name inside that directory.
                        string oldFile = TempFilesDirectory + ques.Fig1;
                        string ResourcesPath = Path.GetDirectoryName(PathToQuestions) + @"\" + Path.GetFileNameWithoutExtension(PathToQuestions) + " resources" + @"\";
                        
                        if (!Directory.Exists(ResourcesPath))
                        {
                            Directory.CreateDirectory(ResourcesPath);
                        }
                        File.Copy(oldFile, ResourcesPath + newFileName, true);
                        // Fig1 is rewritten in place, so after the call the in-memory question
                        // holds the saved resource name.
                        ques.Fig1 = newFileName;
                    }
                    if (ques.IllustrationTypeFig2 == IllustrationType.Picture)
                    {
                        string newFileName = @"pic" + questionNumber.ToString() + @"_2" + Path.GetExtension(ques.Fig2);
                        string oldFile = TempFilesDirectory + ques.Fig2;
                        string ResourcesPath = Path.GetDirectoryName(PathToQuestions) + @"\" + Path.GetFileNameWithoutExtension(PathToQuestions) + " resources" + @"\";
                        
                        if (!Directory.Exists(ResourcesPath))
                        {
                            Directory.CreateDirectory(ResourcesPath);
                        }
                        File.Copy(oldFile, ResourcesPath + newFileName, true);
                        ques.Fig2 = newFileName;
                    }
                }
                // Questions are written before Topics, and AddFromFile deserializes them in that
                // same order.
                using (FileStream fs = File.Open(PathToQuestions, FileMode.Create))
                {
                    BinaryFormatter bin = new BinaryFormatter();
                    bin.Serialize(fs, Questions);
                    bin.Serialize(fs, Topics);
                }
            }
            catch
            {
                // On any failure the backup is renamed back to the resources folder name and the
                // exception is rethrown.
                if (Directory.Exists(ResourcesDir + "__temp") )
                {
                    Directory.Move(ResourcesDir + "__temp", ResourcesDir);

                }
                throw;
            }

            if (Directory.Exists(ResourcesDir + "__temp"))
            {
                // This runs only after a successful write, and the old pictures are discarded with
                // the backup.
                Directory.Delete(ResourcesDir + "__temp", true);

            }

        }

        // Загрузка опросника из файла
        public void LoadFromFile(string PathToQuestions,string TempFilesDirectory)
        {
            // An empty string skips both the folder reset and, in AddFromFile, the picture
            // copying. A non-empty folder is deleted with its contents and then recreated, so it
            // must already exist.
            if (TempFilesDirectory.Length != 0)
            {
                Directory.Delete(TempFilesDirectory, true);
                Directory.CreateDirectory(TempFilesDirectory);
            }
            // Topics are not cleared here, because AddFromFile replaces them when the question
            // list is empty.
            Questions.Clear();
            AddFromFile(PathToQuestions,TempFilesDirectory);
        }


        // Из файла вопросов читаются только те типы, которые в него записывает SaveToFile
        private class QuestionsFileBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The type is resolved from the assembly and type names read from the stream. Any
                // type outside the four allowed ones aborts deserialization with a
                // SerializationException.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type != typeof(List<Question>) && type != typeof(Question) && type != typeof(IllustrationType) && type != typeof(List<String>))
                    throw new SerializationException("Недопустимый тип в файле вопросов: " + typeName);
                return type;
            }
        }

        /// <summary>
        /// Appends questions from a saved file to the current ones. It remaps their topic numbers
        /// onto the merged topic list and prefixes picture names so they do not clash with pictures
        /// already loaded.
        /// </summary>
        public void AddFromFile(string PathToQuestions, string TempFilesDirectory)
        {
            using (FileStream fs = File.Open(PathToQuestions, FileMode.Open))
            {
                BinaryFormatter bin = new BinaryFormatter();
                bin.Binder = new QuestionsFileBinder();
                List<Question> NewQuestions = (List<Question>)bin.Deserialize(fs);
                List<String> NewTopics = (List<String>)bin.Deserialize(fs);
                // The prefix uses the count before appending. With 3 questions loaded, pic2_1.png
                // from the file becomes 3_pic2_1.png, and a first load adds no prefix.
                string prefix = Questions.Count > 0 ? Questions.Count + "_" : "";
                if (Questions.Count > 0)
                {
                    List<Question> CopiedNewQuestions = new List<Question>(NewQuestions);
                    // Original topic numbers are captured first, so a question that was already
                    // renumbered is not matched again by a later topic in the loop.
                    List<int> OldTopicNumbers = CopiedNewQuestions.ConvertAll(q => q.TopicNumber);
                    // File topics are merged by name. With Topics [A, B] and file topics [B, C], C
                    // is appended as 2, questions on file topic 0 move to 1 and those on file
                    // topic 1 move to 2. Questions with -1 keep -1.
                    foreach (String topic in NewTopics)
                    {
                        if (!Topics.Contains(topic))
                        {
                            Topics.Add(topic);
                        }
                        int indexInTopics = Topics.IndexOf(topic);
                        int indexInNewTopics = NewTopics.IndexOf(topic);
                        foreach (Question ques in CopiedNewQuestions)
                        {
                            // The position found in the copy is the same as the position in
                            // NewQuestions, because the copy keeps the original order.
                            if (OldTopicNumbers[CopiedNewQuestions.IndexOf(ques)] == indexInNewTopics)
                            {
                                NewQuestions[CopiedNewQuestions.IndexOf(ques)].TopicNumber = indexInTopics;
                            }

                        }

                    }
                }
                else
                {
                    // With no questions loaded, the file's topics replace the current ones and
                    // topic numbers stay as stored.
                    Topics.Clear();
                    Topics.AddRange(NewTopics);
                }
                Questions.AddRange(NewQuestions);
                //Копируем загружаемые иллюстрации во временную папку; добавленные к уже загруженным
                //вопросам получают приставку, чтобы не совпасть по имени с прежними рисунками
                if (TempFilesDirectory.Length != 0)
                {
                    foreach (Question ques in NewQuestions)
                    {
                        if (ques.IllustrationTypeFig1 == IllustrationType.Picture) ques.Fig1 = prefix + ques.Fig1;
                        if (ques.IllustrationTypeFig2 == IllustrationType.Picture) ques.Fig2 = prefix + ques.Fig2;
                    }
                    string ResourcesDir = Path.GetDirectoryName(PathToQuestions) + @"\" + Path.GetFileNameWithoutExtension(PathToQuestions)+" resources";
                    if (Directory.Exists(ResourcesDir))
                    {
                        string[] files = Directory.GetFiles(ResourcesDir);
                        foreach (string s in files)
                        {
                            // Every file in the resources folder is copied into the temp directory
                            // with the same prefix. File.Copy without overwrite throws if that
                            // name already exists there.
                            File.Copy(s, TempFilesDirectory + prefix + Path.GetFileName(s));
                        }
                    }
                }
            }
        }
        // Возвращает вопрос по указанному номеру
        public Question GetQuestionByNumber(int n)
        {
            // n is 1-based, and 0, negative numbers or numbers past the end return null instead of
            // throwing.
            if ((0<n) && n<=this.Questions.Count)
                return Questions[n - 1];
            else
                return null;
        }
        

        // Получение количества вопросов в опроснике
        public int GetQuestionsQuantity()
        {
            return Questions.Count;
        }
        //Заносим вопрос в опросник под указанным номером
        public void StoreQuestion(Question ThisQuestion, int Number)
        {
            // Any number past the end appends, so with 3 questions both 4 and 10 store the new one
            // as question 4. Numbers from 1 to Count replace in place.
            if (Number > Questions.Count)
            {
                Questions.Add(ThisQuestion);
            }
            else
            {
                Questions[Number-1] = ThisQuestion;
            }
        }

        //Перемещает вопрос
        public void Replace(int From, int To)
        {
            // Both numbers are 1-based, and out-of-range calls do nothing. The question is removed
            // before it is inserted, so moving 1 to 3 in [A, B, C] gives [B, C, A].
            if ((0 < From) && (From <= Questions.Count) && (0 < To) && (To <= Questions.Count))
            {
                Question QuestionTemp = Questions[From-1];
                Questions.RemoveAt(From-1);
                Questions.Insert(To-1, QuestionTemp);
            }
        }
        //Удаляет вопрос
        public void Remove(int Number)
        {
            // Out-of-range numbers are ignored, and later questions move up by one.
            if ((0 < Number) && (Number <= Questions.Count))
            {
                Questions.RemoveAt(Number - 1);
            }
        }

        //добавление темы в опросник
        public void AddTopic(String TopicName)
        {
            Topics.Add(TopicName);
        }
        //переименование темы
        public void RenameTopic(int index, String TopicName)
        {
            // index is 0-based, matching TopicNumber.
            Topics[index] = TopicName;
        }
        //удаление темы
        public void DeleteTopic(int index)
        {
            // Question topic numbers are fixed before the list shrinks. Questions on the deleted
            // topic get -1 and higher numbers drop by one, so deleting topic 1 of [A, B, C] moves
            // questions on C from 2 to 1.
            foreach (Question ques in Questions)
            {
                if (ques.TopicNumber == index)
                {
                    ques.TopicNumber = -1;
                }
                else if (ques.TopicNumber > index)
                {
                    ques.TopicNumber--;
                }
            }
            topics.RemoveAt(index);
        }

        //метод создает файл отчета по тестированию, путь к файлу задается в 
        //качестве параметра. На вход также принимается статистика теста
        public void SaveDetailedReportToFile(String ReportPath, InquirerStatistics Statistics)
        {            
            using (FileStream fs = new FileStream(ReportPath, FileMode.Create))
            {
                // Encoding.Unicode writes the report as UTF-16 text.
                StreamWriter sw = new StreamWriter(fs, Encoding.Unicode);
                HtmlTextWriter HTW = new HtmlTextWriter(sw);
                HTW.RenderBeginTag(HtmlTextWriterTag.Title);
                HTW.Write("Статистика");
                HTW.RenderEndTag();
                HTW.WriteLine();
                // Answer i belongs to Questions[i], so Answers.Count must not exceed the number of
                // questions. Topics are collected in the order they first appear among the
                // answered questions.
                List<int> topicsOfQuestions = new List<int>();
                for (int i = 0; i < Statistics.Answers.Count; i++)
                {
                    if (!topicsOfQuestions.Contains(Questions[i].TopicNumber))
                    {
                        topicsOfQuestions.Add(Questions[i].TopicNumber);
                    }
                }
                foreach (int index in topicsOfQuestions)
                {
                    // Each topic heading uses a custom TopicName tag, and topic -1 prints an empty
                    // name.
                    HTW.RenderBeginTag("TopicName");
                    HTW.RenderBeginTag(HtmlTextWriterTag.B);
                    HTW.Write(index >= 0 ? topics[index] : "");
                    HTW.RenderEndTag();
                    HTW.RenderEndTag();
                    HTW.WriteLine();

                    HTW.AddAttribute(HtmlTextWriterAttribute.Border, "1");
                    HTW.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "1");
                    HTW.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "3");
                    HTW.RenderBeginTag(HtmlTextWriterTag.Table);

                    HTW.RenderBeginTag(HtmlTextWriterTag.Tr);

                    HTW.RenderBeginTag(HtmlTextWriterTag.Td);
                    HTW.RenderBeginTag(HtmlTextWriterTag.B);
                    HTW.Write("№ вопроса");
                    HTW.RenderEndTag();
                    HTW.RenderEndTag();

                    HTW.RenderBeginTag(HtmlTextWriterTag.Td);
                    HTW.RenderBeginTag(HtmlTextWriterTag.B);
                    HTW.Write("Статус ответа");
                    HTW.RenderEndTag();
                    HTW.RenderEndTag();

                    HTW.RenderEndTag();
                    HTW.WriteLine();
                    for (int i = 0; i < Statistics.Answers.Count; i++)
                    {
                        // Within each topic table, rows follow question order and are numbered by
                        // 1-based position in the whole questionnaire.
                        if (Questions[i].TopicNumber == index)
                        {
                            HTW.RenderBeginTag(HtmlTextWriterTag.Tr);

                            HTW.RenderBeginTag(HtmlTextWriterTag.Td);
                            HTW.Write((i + 1).ToString());
                            HTW.RenderEndTag();

                            HTW.RenderBeginTag(HtmlTextWriterTag.Td);
                            if (Statistics.Answers[i])
                            {
                                HTW.Write("верно");
                            }
                            else
                            {
                                HTW.Write("ошибка");
                            }
                            HTW.RenderEndTag();
                            HTW.RenderEndTag();
                            HTW.WriteLine();
                        }

                    }
                    HTW.RenderEndTag();
                    HTW.WriteLine();
                }
                HTW.WriteBreak();
                HTW.WriteLine();
                HTW.RenderBeginTag(HtmlTextWriterTag.B);
                HTW.WriteLine();
                HTW.WriteLine("Количество пройденных тем: " + topicsOfQuestions.Count);
                HTW.WriteBreak();
                HTW.WriteLine();
                // Percentages are rounded to two places and fall back to 0 when nothing was
                // answered, so 7 correct out of 9 prints 77.78%.
                HTW.Write("Правильных ответов: " + Statistics.CorrectAnswers + " (" + (Statistics.Answers.Count == 0 ? 0 : Math.Round(((decimal)Statistics.CorrectAnswers * 100) / Statistics.Answers.Count, 2)) + "%)");
                HTW.WriteBreak();
                HTW.WriteLine();
                HTW.Write("Неправильных ответов: " + Statistics.IncorrectAnswers + " (" + (Statistics.Answers.Count == 0 ? 0 : Math.Round(((decimal)Statistics.IncorrectAnswers * 100) / Statistics.Answers.Count, 2)) + "%)");
                HTW.WriteBreak();
                HTW.WriteLine();
                HTW.Write("Отвеченных вопросов: " + Statistics.Answers.Count);
                HTW.WriteBreak();
                HTW.WriteLine();
                HTW.Write("Всего вопросов в опроснике: " + Statistics.TotalNumberOfQuestions);
                HTW.WriteBreak();
                HTW.WriteLine();
                HTW.Write("Потрачено времени: " + Statistics.TimeSpent);
                HTW.RenderEndTag();
                // Closing the writers flushes the buffered text before the stream is closed.
                HTW.Close();
                sw.Close();
                fs.Close();
            }
        }
        //Метод фильтрации выводимых результатов теста 
        public void ApplyTopicsFilter(List<int> Filter)
        {
            // Both loops run backwards so that RemoveAt does not skip the next element. Kept
            // questions are renumbered to their topic's position in Filter.
            for (int i = Questions.Count - 1; i >= 0; i--)
            {
                if (Filter.Contains(Questions[i].TopicNumber))
                {
                    Questions[i].TopicNumber = Filter.IndexOf(Questions[i].TopicNumber);
                }
                else
                {
                    Questions.RemoveAt(i);
                }
            }
            // Topics whose 0-based index is missing from Filter are removed, and the rest keep
            // their original order. With an ascending Filter such as [0, 2], questions on topic 2
            // become 1, matching the remaining [T0, T2].
            for (int i = topics.Count - 1; i >= 0; i--)
            {
                if (!Filter.Contains(i))
                {
                    topics.RemoveAt(i);
                }
            }
        }

        //Метод поиска первой латиннской буквы в строке
        private static int searchFirstLattinLetter(int ind, string str)
        {
            // The tail from ind is lowercased so capital letters count too. The result is the
            // index in the whole string, or -1, and ind must not exceed the string's length.
            str = str.Substring(ind).ToLower();
            int i = 0;
            for (; i < str.Length; i++)
            {
                if ((('a' <= str[i]) && (str[i] <= 'z')))
                {
                    break;
                }
            }
            if (i == str.Length)
            {
                return -1;
            }
            else return ind + i;
        }

        //Метод поиска первой кирилической буквы в строке.
        private static int searchFirstCirilicLetter(int ind, string str)
        {
            // Performs the same search over the lowercase Cyrillic range а to я.
            str = str.Substring(ind).ToLower();
            int i = 0;
            for (; i < str.Length; i++)
            {
                if ((('а' <= str[i]) && (str[i] <= 'я')))
                {
                    break;
                }
            }
            if (i == str.Length)
            {
                return -1;
            }
            else return ind + i;
        }

        //Метод копирующий фрагменты текстов вопросов в поля вопросов, отвечающие за иллюстрации
        public void CopyProgFragments()
        {
            // Moves up to two Latin-letter runs out of each question text into the illustration
            // fields. A fragment starts at a Latin letter and ends one character before the next
            // Cyrillic letter, or at the end of the text.
            foreach (Question q in Questions)
            {
                int f = searchFirstLattinLetter(0, q.Text);
                if (f > -1)
                {
                    // For "Найти x+1 равно", f is 6 and l is 10, so Fig1 becomes "x+1" and the
                    // text becomes "Найти  равно".
                    int l = searchFirstCirilicLetter(f, q.Text);
                    if (l == -1)
                    {
                        // Setting l to Length + 1 makes the length l - f - 1 reach the end of the
                        // text.
                        l = q.Text.Length + 1;
                    }
                    else
                    {
                        // The second fragment is cut out before the first so that f and l still
                        // point into the unchanged start of the text.
                        int f2 = searchFirstLattinLetter(l, q.Text);
                        if (f2 > -1)
                        {
                            int l2 = searchFirstCirilicLetter(f2, q.Text);
                            if (l2 == -1)
                            {
                                l2 = q.Text.Length + 1;
                            }
                            q.IllustrationTypeFig2 = IllustrationType.ProgramFragment;
                            q.Fig2 = q.Text.Substring(f2, l2 - f2-1);
                            q.Text = q.Text.Remove(f2, l2 - f2-1);
                        }
                    }
                    q.IllustrationTypeFig1 = IllustrationType.ProgramFragment;
                    q.Fig1 = q.Text.Substring(f, l - f-1);
                    q.Text = q.Text.Remove(f, l - f-1);
                }
            }
        }
    }
}
