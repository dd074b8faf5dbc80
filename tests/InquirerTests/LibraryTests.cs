/*
 * Tests the InquirerSpace library directly, without forms. The tests write questions files through
 * Helpers.WriteQuiz, which calls SaveToFile, and read them back with the Inquirer constructor,
 * LoadFromFile and AddFromFile. They also cover picture copying and renaming, question numbering,
 * topic deletion, the HTML report, extraction of program fragments and answer statistics. Tests
 * that need files each work in their own fresh temporary folders.
 */
using InquirerSpace;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using Xunit;
using static InquirerTests.Helpers;

namespace InquirerTests
{
    public class LibraryTests
    {
        // Чужой тип в файле вопросов: отмечает, что его объект был создан
        [System.Serializable]
        public class Probe
        {
            public static bool Created;

            [OnDeserialized]
            private void Deserialized(StreamingContext context)
            {
                Created = true;
            }
        }

        /// <summary>
        /// SaveToFile renames each picture it copies into "&lt;name&gt; resources" and rewrites the
        /// question's Fig field to match. For the picture in figure slot 2 of question 2, the
        /// expected name is pic2_2.png.
        /// </summary>
        [Fact]
        public void L1_SaveToFileCopiesPicturesUnderNewNamesAndKeepsQuestions()
        {
            string pictures = NewFolder() + Path.DirectorySeparatorChar;
            new Bitmap(4, 4).Save(pictures + "рисунок.png", ImageFormat.Png);
            Question picture = NewQuestion(0, "С рисунком", 2, "да", "нет");
            picture.IllustrationTypeFig2 = IllustrationType.Picture;
            picture.Fig2 = "рисунок.png";
            string folder = NewFolder();
            string path = WriteQuiz(folder, new[] { "Тема" }, new[] { NewQuestion(0, "Без рисунка", 1, "да", "нет"), picture }, pictures);

            Assert.Equal("pic2_2.png", picture.Fig2);
            Assert.True(File.Exists(folder + @"\" + "quiz resources" + @"\" + "pic2_2.png"));
            Inquirer loaded = new Inquirer(path, "");
            Assert.Equal(new List<string> { "Тема" }, loaded.Topics);
            Assert.Equal(2, loaded.GetQuestionsQuantity());
            Assert.Equal("pic2_2.png", loaded.GetQuestionByNumber(2).Fig2);
            Assert.Equal(2, loaded.GetQuestionByNumber(2).CorrectAnswer);

            // Рисунка pic2_2.png в папке рисунков нет: сохранение сообщает об ошибке
            Assert.ThrowsAny<IOException>(() => WriteQuiz(NewFolder(), new[] { "Тема" }, new[] { picture }, pictures));
        }

        /// <summary>
        /// Topics are merged by name. The first file has А and Б; the second has Б and В, so the
        /// merged list is А, Б, В. The second file's question on topic 1 (В) becomes topic 2, and
        /// its question on topic 0 (Б) becomes topic 1. That gives the expected topic numbers 1, 2,
        /// 1 for questions 1 to 3.
        /// </summary>
        [Fact]
        public void L2_AddFromFileRenumbersTopics_LoadFromFileCopiesIllustrations()
        {
            string first = WriteQuiz(NewFolder(), new[] { "А", "Б" }, new[] { NewQuestion(1, "Первый", 1, "да", "нет") });
            string pictures = NewFolder() + Path.DirectorySeparatorChar;
            // The picture is an empty file: only its name and its copy are checked, never its
            // content.
            File.WriteAllText(pictures + "a.bmp", "");
            Question withPicture = NewQuestion(1, "Второй", 1, "да", "нет");
            withPicture.IllustrationTypeFig1 = IllustrationType.Picture;
            withPicture.Fig1 = "a.bmp";
            string secondFolder = NewFolder();
            string second = WriteQuiz(secondFolder, new[] { "Б", "В" }, new[] { withPicture, NewQuestion(0, "Третий", 1, "да", "нет") }, pictures);
            Inquirer inquirer = new Inquirer(first, "");
            inquirer.AddFromFile(second, "");
            Assert.Equal(new List<string> { "А", "Б", "В" }, inquirer.Topics);
            Assert.Equal(new[] { 1, 2, 1 }, new[] { 1, 2, 3 }.Select(n => inquirer.GetQuestionByNumber(n).TopicNumber));

            // Папка рисунков под тем именем, под которым AddFromFile ее ищет; прежнее содержимое временной папки удаляется
            string resources = secondFolder + @"\" + "quiz resources";
            Directory.CreateDirectory(resources);
            File.WriteAllText(Path.Combine(resources, "pic1_1.bmp"), "рисунок");
            string temp = NewFolder() + Path.DirectorySeparatorChar;
            File.WriteAllText(temp + "old.bmp", "");
            // LoadFromFile replaces the loaded questions with the file's two questions. It empties
            // the temporary folder, so old.bmp is gone, and then copies the file's pictures into
            // it.
            inquirer.LoadFromFile(second, temp);
            Assert.Equal(2, inquirer.GetQuestionsQuantity());
            Assert.Equal(new[] { temp + "pic1_1.bmp" }, Directory.GetFiles(temp));

            // Рисунки добавленного файла не совпадают по имени с уже загруженными
            inquirer.AddFromFile(second, temp);
            Assert.Equal("2_pic1_1.bmp", inquirer.GetQuestionByNumber(3).Fig1);
            Assert.Equal(new[] { temp + "2_pic1_1.bmp", temp + "pic1_1.bmp" }, Directory.GetFiles(temp).OrderBy(f => f));

            // Файл с объектом чужого типа не читается, и этот объект не создается
            string foreign = Path.Combine(NewFolder(), "foreign.dat");
            using (FileStream fs = File.Create(foreign))
                new BinaryFormatter().Serialize(fs, new Probe());
            // Probe is serializable but is not a questions file. Loading must throw, and Created
            // staying false shows that no Probe object was built while reading.
            Assert.ThrowsAny<System.Exception>(() => new Inquirer(foreign, ""));
            Assert.False(Probe.Created);
        }

        /// <summary>
        /// Numbers count from 1. The test expects stores at 100 and the calls that use 0 and 4 not
        /// to throw. After the whole sequence, exactly two questions remain: "3" as number 1 and
        /// "2'" as number 2. Asking for number 3 returns null.
        /// </summary>
        [Fact]
        public void L3_StoreReplaceRemoveByNumberFromOne()
        {
            Inquirer inquirer = new Inquirer();
            foreach (string text in new[] { "1", "2", "3" })
                inquirer.StoreQuestion(NewQuestion(-1, text, 1), 100);
            inquirer.StoreQuestion(NewQuestion(-1, "2'", 1), 2);
            inquirer.Replace(3, 1);
            inquirer.Remove(2);
            inquirer.Remove(0);
            inquirer.Replace(1, 4);
            Assert.Equal(2, inquirer.GetQuestionsQuantity());
            Assert.Equal("3", inquirer.GetQuestionByNumber(1).Text);
            Assert.Equal("2'", inquirer.GetQuestionByNumber(2).Text);
            Assert.Null(inquirer.GetQuestionByNumber(3));
        }

        /// <summary>
        /// Deleting a topic shifts the topic numbers above it down by one, and the questions on the
        /// deleted topic are left without one. Deleting topic 0 (А) turns the question numbers 0,
        /// 1, 2 into -1, 0, 1. The rename of topic 2 to Г is kept.
        /// </summary>
        [Fact]
        public void L4_DeleteTopicKeepsOtherQuestionsOnTheirTopics()
        {
            Inquirer inquirer = new Inquirer();
            foreach (string topic in new[] { "А", "Б", "В" })
                inquirer.AddTopic(topic);
            for (int i = 0; i < 3; i++)
                inquirer.StoreQuestion(NewQuestion(i, "Вопрос", 1), i + 1);
            inquirer.RenameTopic(2, "Г");
            inquirer.DeleteTopic(0);
            Assert.Equal(new List<string> { "Б", "Г" }, inquirer.Topics);
            Assert.Equal(-1, inquirer.GetQuestionByNumber(1).TopicNumber);
            Assert.Equal(0, inquirer.GetQuestionByNumber(2).TopicNumber);
            Assert.Equal(1, inquirer.GetQuestionByNumber(3).TopicNumber);
        }

        /// <summary>
        /// Questions 1 and 3 are on Вторая тема and question 2 is on Первая тема. The statistics
        /// record answers only for questions 1 (correct) and 2 (wrong).
        /// </summary>
        [Fact]
        public void L6_DetailedReportListsEachTopicsAnswersAndTotals()
        {
            string folder = NewFolder();
            Inquirer inquirer = new Inquirer(WriteQuiz(folder, new[] { "Первая тема", "Вторая тема" }, new[] {
                NewQuestion(1, "А", 1), NewQuestion(0, "Б", 1), NewQuestion(1, "В", 1) }), "");
            InquirerStatistics statistics = new InquirerStatistics(3);
            statistics.AddCorrectAnswer();
            statistics.AddIncorrectAnswer();
            string report = Path.Combine(folder, "report.html");
            inquirer.SaveDetailedReportToFile(report, statistics);

            string html = File.ReadAllText(report);
            // The report groups answered questions under their topics in order of first
            // appearance, so Вторая тема comes before Первая тема. The unanswered question 3 gets
            // no row.
            Assert.Matches("Вторая тема(?s).*<td>1</td><td>верно.*Первая тема.*<td>2</td><td>ошибка", html);
            Assert.DoesNotContain("<td>3", html);
            Assert.Contains("Количество пройденных тем: 2", html);
            // Percentages are taken over answered questions: 1 of 2 gives 50.
            Assert.Contains("Правильных ответов: 1 (50", html);
            Assert.Contains("Неправильных ответов: 1 (50", html);
            Assert.Contains("Всего вопросов в опроснике: 3", html);

            // После удаления темы ее вопросы остаются без темы, отчет все равно пишется
            inquirer.DeleteTopic(1);
            inquirer.SaveDetailedReportToFile(report, statistics);
            Assert.Contains("<td>1</td><td>верно", File.ReadAllText(report));
        }

        /// <summary>
        /// A fragment is the Latin-letter part of the text, taken whole with its spaces and
        /// symbols. It goes into the first free figure slot as ProgramFragment and is cut out of
        /// the text, while the surrounding spaces stay, which gives the double space in question 2.
        /// Two fragments separated by Cyrillic words fill Fig1 and Fig2. Question 4 has only digits
        /// and signs, so nothing is extracted.
        /// </summary>
        [Fact]
        public void L7_CopyProgFragmentsMovesWholeFragmentsIntoIllustrations()
        {
            Inquirer inquirer = new Inquirer();
            inquirer.StoreQuestion(NewQuestion(0, "Что выведет программа: print(2 + 2)", 1), 1);
            inquirer.StoreQuestion(NewQuestion(0, "Что делает x++ в цикле?", 1), 2);
            inquirer.StoreQuestion(NewQuestion(0, "Чем a = b отличается от a == b", 1), 3);
            inquirer.StoreQuestion(NewQuestion(0, "Сколько будет 2 + 2?", 1), 4);
            inquirer.CopyProgFragments();

            Question end = inquirer.GetQuestionByNumber(1), middle = inquirer.GetQuestionByNumber(2), two = inquirer.GetQuestionByNumber(3);
            Assert.Equal(new[] { "print(2 + 2)", "Что выведет программа: " }, new[] { end.Fig1, end.Text });
            Assert.Equal(new[] { "x++", "Что делает  в цикле?" }, new[] { middle.Fig1, middle.Text });
            Assert.Equal(new[] { "a = b", "a == b", "Чем  отличается от " }, new[] { two.Fig1, two.Fig2, two.Text });
            Assert.Equal(IllustrationType.ProgramFragment, two.IllustrationTypeFig2);
            Assert.Equal(IllustrationType.Nothing, inquirer.GetQuestionByNumber(4).IllustrationTypeFig1);
        }

        /// <summary>
        /// TimeSpent must stop changing after StopTimer, so the second read after another 30 ms
        /// must equal the first.
        /// </summary>
        [Fact]
        public void L8_StatisticsCountAnswersAndStopTheTimer()
        {
            InquirerStatistics statistics = new InquirerStatistics(5);
            statistics.StartTimer();
            statistics.AddIncorrectAnswer();
            statistics.AddCorrectAnswer();
            Thread.Sleep(30);
            statistics.StopTimer();
            var spent = statistics.TimeSpent;
            Thread.Sleep(30);
            Assert.Equal(spent, statistics.TimeSpent);
            // One millisecond is 10000 ticks, so 30 ms of sleep means at least 300000 ticks.
            Assert.True(spent.Ticks >= 30 * 10000);
            // Answers keeps the order in which answers were added: false for the wrong one first,
            // then true.
            Assert.Equal(new[] { false, true }, statistics.Answers);
            Assert.Equal(new[] { 1, 1 }, new[] { statistics.CorrectAnswers, statistics.IncorrectAnswers });
        }
    }
}
