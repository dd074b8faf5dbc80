/*
 * Drives the InquirerForm window as a user would, using the Helpers class. Start creates and shows
 * the form, and Answer replies to each modal window an action opens: the topic chooser, message
 * boxes, the file dialog and the statistics window. Answer also fails when the number of windows
 * differs from the number of replies. Private controls and fields are read by name through Get and
 * pressed through Press. A run usually goes: load a file, accept the topics, press btnCheckStart
 * to start, choose a variant, then press btnNext.
 */
using InquirerSpace;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static InquirerTests.Helpers;

namespace InquirerTests
{
    public class ProgramTests
    {
        // Два вопроса по двум темам; верные ответы: 2 и 1
        private static string TwoQuestions(string folder)
        {
            return WriteQuiz(folder, new[] { "Арифметика", "Программы" }, new[] {
                NewQuestion(0, "Сколько будет 2 + 2?", 2, "3", "4", "5"),
                NewQuestion(1, "Что выведет программа?", 1, "4", "22") });
        }

        /// <summary>
        /// btnCheckStart both starts the quiz and checks the chosen variant. Once a quiz is
        /// running, Choose counts one answer.
        /// </summary>
        private static void Choose(Form form, int variant)
        {
            form.Get<RadioButton>("rbVariant" + variant).Checked = true;
            form.Press("btnCheckStart");
        }

        /// <summary>
        /// The window is closed here so that the modal call that opened it returns and the Answer
        /// call can finish.
        /// </summary>
        private static string StatisticsText(Form dialog)
        {
            string text = dialog.Get<Label>("labelStatistics").Text;
            dialog.Close();
            return text;
        }

        /// <summary>
        /// Loading a file at startup opens the topic chooser, which Accept confirms with every
        /// topic checked. With an empty path no window opens, no status is shown and the start
        /// button stays disabled.
        /// </summary>
        [Fact]
        public void P1_StartWithFileLoadsIt_StartWithoutFileWaits()
        {
            string path = TwoQuestions(NewFolder());
            Form form = Start(path, Accept);
            Assert.Equal("Загружено 2 вопроса(ов) из файла quiz.dat.", form.Get<Label>("labelStatus").Text);
            Assert.True(form.Get<Button>("btnCheckStart").Enabled);
            form.Close();

            form = Start("");
            Assert.Equal("", form.Get<Label>("labelStatus").Text);
            Assert.False(form.Get<Button>("btnCheckStart").Enabled);
            form.Close();
        }

        [Fact]
        public void P2_LoadMenu_UnreadableFileGivesErrorAndLoadsNothing()
        {
            string folder = NewFolder();
            string bad = Path.Combine(folder, "bad.dat");
            File.WriteAllText(bad, "не файл с вопросами");
            Form form = Start(TwoQuestions(folder), Accept);
            string message = null;
            // The load menu opens the file dialog first and then the error message. After the
            // failed load, no questions remain, including the two loaded before.
            Answer(() => form.Press("loadToolStripMenuItem"), ChooseFile(bad), d => { message = MessageText(d); d.Close(); });
            Assert.Equal("Ошибка загрузки списка вопросов из файла '" + bad + "'!", message);
            Assert.Equal(0, form.Get<Inquirer>("ThisInquirer").GetQuestionsQuantity());
            form.Close();
        }

        [Fact]
        public void P3_ChosenTopicsKeepTheirQuestions_CancelDiscardsAll()
        {
            string path = WriteQuiz(NewFolder(), new[] { "А", "Б", "В" }, new[] {
                NewQuestion(0, "Первый", 1, "да", "нет"),
                NewQuestion(1, "Второй", 1, "да", "нет"),
                NewQuestion(2, "Третий", 1, "да", "нет") });
            // ChooseTopicsForm keeps only the checked topics. Unchecking Б drops the question
            // "Второй", so the quiz goes from "Первый" straight to "Третий".
            Form form = Start(path, d => { d.Get<CheckedListBox>("clbTopics").SetItemChecked(1, false); Accept(d); });
            Assert.Equal("Загружено 2 вопроса(ов) из файла quiz.dat.", form.Get<Label>("labelStatus").Text);
            form.Press("btnCheckStart");
            Assert.Equal("Тема: А", form.Get<Label>("labelTopic").Text);
            Choose(form, 1);
            form.Press("btnNext");
            Assert.Equal("Третий", form.Get<Label>("labelQuestionText").Text);
            Assert.Equal("Тема: В", form.Get<Label>("labelTopic").Text);

            // Cancelling the topic chooser keeps no topics, so every question is dropped.
            Answer(() => form.Press("chooseTopicsToolStripMenuItem"), Cancel);
            Assert.Equal(0, form.Get<Inquirer>("ThisInquirer").GetQuestionsQuantity());
            // Прерванный опрос не относится к оставшимся вопросам: отчет о нем не предлагается
            Answer(form.Close);
        }

        [Fact]
        public void P4_FirstQuestionShowsTopicNumberTextVariantsAndFragment()
        {
            // The fragment is extracted before saving, so the shown text and Figure1 come from the
            // question's own fields. With three variants, rbVariant3 is shown and rbVariant4 is
            // hidden.
            Inquirer source = new Inquirer();
            source.StoreQuestion(NewQuestion(1, "Что выведет программа: print(1)", 1, "1", "0", "ошибку"), 1);
            source.StoreQuestion(NewQuestion(0, "Сколько будет 2 + 2?", 2, "3", "4"), 2);
            source.CopyProgFragments();
            string path = WriteQuiz(NewFolder(), new[] { "Арифметика", "Программы" },
                new[] { source.GetQuestionByNumber(1), source.GetQuestionByNumber(2) });
            Form form = Start(path, Accept);
            form.Press("btnCheckStart");
            Assert.Equal("Тема: Программы", form.Get<Label>("labelTopic").Text);
            Assert.Equal("Вопрос 1 из 2:", form.Get<Label>("labelQuestionNumber").Text);
            Assert.Equal("Что выведет программа: ", form.Get<Label>("labelQuestionText").Text);
            Assert.Equal("ошибку", form.Get<RadioButton>("rbVariant3").Text);
            Assert.True(form.Get<RadioButton>("rbVariant3").Visible);
            Assert.False(form.Get<RadioButton>("rbVariant4").Visible);
            Assert.Equal(IllustrationType.ProgramFragment, form.Get<IllustrationType>("IllustrationTypeOfPath1"));
            Assert.Equal("print(1)", form.Get<string>("Figure1"));
            form.Close();

            // Вопрос без темы
            form = Start(WriteQuiz(NewFolder(), new string[0], new[] { NewQuestion(-1, "Без темы", 1, "да", "нет") }));
            form.Press("btnCheckStart");
            Assert.Equal("Тема: ", form.Get<Label>("labelTopic").Text);
            form.Close();
        }

        [Fact]
        public void P4_PictureIsTheOneSavedForTheQuestion()
        {
            string pictures = NewFolder() + Path.DirectorySeparatorChar;
            new Bitmap(10, 10).Save(pictures + "a.bmp", ImageFormat.Bmp);
            new Bitmap(30, 20).Save(pictures + "b.png", ImageFormat.Png);
            Question first = NewQuestion(0, "Первый", 1, "да", "нет");
            first.IllustrationTypeFig1 = IllustrationType.Picture;
            first.Fig1 = "a.bmp";
            Question second = NewQuestion(1, "Второй", 1, "да", "нет");
            second.IllustrationTypeFig2 = IllustrationType.Picture;
            second.Fig2 = "b.png";
            string path = WriteQuiz(NewFolder(), new[] { "А", "Б" }, new[] { first, second, NewQuestion(1, "Третий", 1, "да", "нет") }, pictures);
            // Unchecking topic А drops the first question, so the first question shown is
            // "Второй". Its picture is in slot 2, and the 30×20 size proves it is b.png and not
            // a.bmp.
            Form form = Start(path, d => { d.Get<CheckedListBox>("clbTopics").SetItemChecked(0, false); Accept(d); });
            form.Press("btnCheckStart");
            Assert.Null(form.Get<Panel>("panel1").BackgroundImage);
            Assert.Equal(new Size(30, 20), form.Get<Panel>("panel2").BackgroundImage.Size);
            // У следующего вопроса рисунка нет, и прежний не остается
            Choose(form, 1);
            form.Press("btnNext");
            Assert.Null(form.Get<Panel>("panel2").BackgroundImage);
            // Closing after an answer opens one window, which offers the report; it is closed
            // without saving.
            Answer(form.Close, d => d.Close());
        }

        [Fact]
        public void P5_CheckCountsTheAnswer_NoVariantChosenCountsNothing()
        {
            Form form = Start(TwoQuestions(NewFolder()), Accept);
            form.Press("btnCheckStart");
            string message = null;
            // Pressing the button with no variant chosen shows a message and adds nothing to
            // Statistics.Answers.
            Answer(() => form.Press("btnCheckStart"), d => { message = MessageText(d); d.Close(); });
            Assert.Equal("Выберите вариант ответа!", message);
            Assert.Empty(form.Get<InquirerStatistics>("Statistics").Answers);
            Choose(form, 2);
            Assert.Equal("Статус ответа: верно", form.Get<Label>("labelStatus").Text);
            Assert.Equal(new[] { true }, form.Get<InquirerStatistics>("Statistics").Answers);
            Answer(form.Close, d => d.Close());
        }

        [Fact]
        public void P6_NextAfterLastQuestionShowsStatisticsAndResets()
        {
            Form form = Start(TwoQuestions(NewFolder()), Accept);
            form.Press("btnCheckStart");
            Choose(form, 2);
            form.Press("btnNext");
            Choose(form, 2);
            // The second question wants variant 1, so choosing 2 is wrong.
            Assert.Equal("Статус ответа: ошибка", form.Get<Label>("labelStatus").Text);
            string text = null;
            // btnNext on the last question opens StatisticsForm. Percent gives 1 × 100 / 2 = 50
            // for each count. The quiz is then reset: the button reads Начать again and btnNext is
            // hidden.
            Answer(() => form.Press("btnNext"), d => text = StatisticsText(d));
            Assert.Contains("Правильных ответов: 1 (50%)", text);
            Assert.Contains("Неправильных ответов: 1 (50%)", text);
            Assert.Contains("Отвеченных вопросов: 2", text);
            Assert.Equal("Начать", form.Get<Button>("btnCheckStart").Text);
            Assert.False(form.Get<Button>("btnNext").Visible);
            Answer(form.Close, d => d.Close());
        }

        [Fact]
        public void P7_BriefStatisticsWithNothingAnswered()
        {
            Form form = Start(TwoQuestions(NewFolder()), Accept);
            form.Press("btnCheckStart");
            string text = null;
            // With no answers, Percent returns 0 rather than dividing by zero, and the total still
            // counts both questions.
            Answer(() => form.Press("briefToolStripMenuItem"), d => text = StatisticsText(d));
            Assert.Contains("Правильных ответов: 0 (0%)", text);
            Assert.Contains("Всего вопросов в опроснике: 2", text);
            form.Close();
        }

        [Fact]
        public void P8_DetailedReportIsWrittenBesideTheQuestionsFile()
        {
            string folder = NewFolder();
            Form form = Start(TwoQuestions(folder), Accept);
            form.Press("btnCheckStart");
            // The detailed menu writes report.html beside the questions file without opening any
            // window. A second press after an answer overwrites it, now with the ошибка row.
            form.Press("detailedToolStripMenuItem");
            Assert.Contains("Правильных ответов: 0 (0%)", File.ReadAllText(folder + @"\" + "report.html"));
            Choose(form, 1);
            form.Press("detailedToolStripMenuItem");
            Assert.Contains("ошибка", File.ReadAllText(folder + @"\" + "report.html"));
            form.Close();
        }

        [Fact]
        public void P9_LoadingAnotherFileOffersThePreviousRunsReportInItsOwnFolder()
        {
            string folder1 = NewFolder(), folder2 = NewFolder();
            string path2 = TwoQuestions(folder2);
            Form form = Start(TwoQuestions(folder1), Accept);
            form.Press("btnCheckStart");
            Choose(form, 2);
            // Loading opens three windows in turn: the file dialog, the report offer answered Yes,
            // and the topic chooser for the new file. The report goes into the old file's folder,
            // folder1, and nothing is written beside the new one.
            Answer(() => form.Press("loadToolStripMenuItem"),
                ChooseFile(path2), d => d.DialogResult = DialogResult.Yes, Accept);
            Assert.Contains("верно", File.ReadAllText(folder1 + @"\" + "report.html"));
            Assert.False(File.Exists(folder2 + @"\" + "report.html"));
            Assert.Equal("Загружено 2 вопроса(ов) из файла quiz.dat.", form.Get<Label>("labelStatus").Text);
            // Отчет о прежнем опросе больше не предлагается, теперь рядом с новым файлом
            Answer(form.Close);
        }

        [Fact]
        public void P9_ClosingAfterAnsweringOffersTheReport()
        {
            string folder = NewFolder();
            Form form = Start(TwoQuestions(folder), Accept);
            form.Press("btnCheckStart");
            Choose(form, 2);
            string message = null;
            // Setting DialogResult to Yes on the message box closes it with that result, and the
            // form then writes report.html beside the questions file.
            Answer(form.Close, d => { message = MessageText(d); d.DialogResult = DialogResult.Yes; });
            Assert.Equal("Хотите сохранить отчет?", message);
            Assert.True(File.Exists(folder + @"\" + "report.html"));
        }

        [Fact]
        public void P10_ExitClosesTheWindow()
        {
            Form form = Start(TwoQuestions(NewFolder()), Accept);
            // The exit menu is pressed without Answer, and the test expects the form to be
            // disposed.
            form.Press("exitToolStripMenuItem");
            Assert.True(form.IsDisposed);
        }
    }
}
