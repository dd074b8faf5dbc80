/*
 * Runs a multiple-choice quiz: questions are loaded from an XML file into an Inquirer, optionally
 * narrowed by topic, then shown one by one. Answers are counted in InquirerStatistics and
 * summarised in a statistics window or an HTML report. A run starts when loadQuestionsHelper
 * resets the screen and calls ActivateChooseTopicsDialog. The first Start click builds the
 * statistics and calls btnNext_Click; after that, Check and Next alternate until btnNext_Click
 * finds no further question, shows the statistics and resets. The Paint handlers read
 * Figure1/Figure2 and their illustration types, which btnNext_Click sets for each question.
 */
using InquirerSpace;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace InquirerProgram
{
    public partial class InquirerForm : Form
    {
        /// <summary>
        /// Sets the folder used for report.html and the resources folder; loadQuestionsHelper
        /// replaces it, but until then it points to the working directory, which matters for the
        /// save offer on closing.
        /// </summary>
        private string PathToQuestions = Directory.GetCurrentDirectory() + @"\" + "questions.xml";
        private Inquirer ThisInquirer = new Inquirer();
        /// <summary>
        /// Starts empty so Answers.Count is zero and no report is offered; the first Start click
        /// replaces it with one sized to the question count.
        /// </summary>
        private InquirerStatistics Statistics = new InquirerStatistics(0);
        /// <summary>
        /// The 1-based number of the question on screen, 0 before the first; btnNext_Click asks for
        /// this number plus one and increments only when a question comes back.
        /// </summary>
        private int CurrentQuestionNumber;
        /// <summary>
        /// Tells btnCheckStart_Click whether a click starts a run or checks an answer;
        /// ResetQuestioning sets it back to true.
        /// </summary>
        private Boolean JustLoaded = true;
        /// <summary>
        /// For a Picture these hold the full image path, or "" when the file is missing; otherwise
        /// they hold the text the Paint handlers draw.
        /// </summary>
        private String Figure1 = "", Figure2 = "";
        private IllustrationType IllustrationTypeOfPath1, IllustrationTypeOfPath2;
        /// <summary>
        /// An empty string means nothing is loaded at startup; Program passes the first
        /// command-line argument or "".
        /// </summary>
        private String PreLoadQuestionsPath = "";

        /// <summary>
        /// Конструктор формы InquirerForm
        /// </summary>
        /// <param name="preLoadQuestionsPath">Путь к файлу с вопросами (если программа обратится к этому файлу после загрузки)</param>
        public InquirerForm(String preLoadQuestionsPath)
        {
            // Only stored here; the Load handler uses it once the controls exist.
            this.PreLoadQuestionsPath = preLoadQuestionsPath;
            InitializeComponent();
        }

        /// <summary>
        /// Загрузка формы
        /// </summary>
        private void InquirerForm_Load(object sender, EventArgs e)
        {
            this.labelStatus.Text = "";
            this.labelQuestionText.Text = "";
            // Start stays disabled until loadQuestionsHelper runs, whose ResetQuestioning enables
            // it again.
            this.btnCheckStart.Enabled = false;
            if (this.PreLoadQuestionsPath != "")
                this.loadQuestionsHelper(this.PreLoadQuestionsPath);
        }

        /// <summary>
        /// Обработчик события загрузки списка вопросов из файла
        /// </summary>
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.FileName = "questions.xml";
            openFileDialog1.Filter = "Файл Xml (*.xml)|*.xml|All files (*.*)|*.*";
            openFileDialog1.Title = "Выберите файл с вопросами";
            // Cancelling leaves the loaded questions and any run untouched.
            if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
                return;
            this.loadQuestionsHelper(openFileDialog1.FileName);
        }

        /// <summary>
        /// Загрузка списка вопросов из файла (вспомогательный метод)
        /// </summary>
        /// <param name="fileName">Путь к файлу с вопросами</param>
        private void loadQuestionsHelper(String fileName)
        {
            // Clears the screen and sets JustLoaded, so the next Start click begins a new run.
            ResetQuestioning();

            // This runs before PathToQuestions is reassigned, so the check for an existing
            // report.html and any saved report use the previous file's folder. Statistics still
            // holds the previous run here, because ResetQuestioning does not clear it; after the
            // offer it is cleared, as that run does not belong to the new questions.
            SuggestToSaveReport();
            this.Statistics = new InquirerStatistics(0);
            this.PathToQuestions = fileName;

            Boolean success = true;
            try
            {
                // Any exception is caught and reported with the file name. The method then returns
                // with Statistics emptied and PathToQuestions already set to this file.
                this.ThisInquirer.LoadFromFile(fileName, "");
            }
            catch
            {
                MessageBox.Show(String.Format("Ошибка загрузки списка вопросов из файла '{0}'!", fileName));
                success = false;
            }
            if (!success)
                return;
            
            // On cancel the dialog can replace ThisInquirer with an empty one, so the count shown
            // below is taken after the topic choice.
            ActivateChooseTopicsDialog();

            // ResetQuestioning inside ActivateChooseTopicsDialog disables this item, so it is
            // enabled again afterwards.
            this.chooseTopicsToolStripMenuItem.Enabled = true;
            this.labelStatus.Text = "Загружено " + this.ThisInquirer.GetQuestionsQuantity().ToString() + " вопроса(ов) из файла " + Path.GetFileName(this.PathToQuestions) + ".";
        }

        /// <summary>
        /// Обработчик события нажатия кнопки "Выход" (закрытия программы)
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Обработчик события нажатия кнопки "Статистика->Коротко"
        /// </summary>
        private void briefToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally; the questions file's folder is passed along with the current inquirer
            // and statistics.
            StatisticsForm statisticsForm = new StatisticsForm(this.ThisInquirer, this.Statistics, Path.GetDirectoryName(PathToQuestions));
            statisticsForm.ShowDialog();
        }

        /// <summary>
        /// Обработчик события нажатия кнопки "Статистика->Подробно"
        /// </summary>
        private void detailedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Written under the fixed name report.html beside the questions file, replacing any
            // earlier one. Its existence then makes SuggestToSaveReport skip its offer.
            this.ThisInquirer.SaveDetailedReportToFile(Path.GetDirectoryName(PathToQuestions) + @"\" + "report.html", this.Statistics);
            using (Process reportProcess = new Process())
            {
                reportProcess.StartInfo.FileName = Path.GetDirectoryName(PathToQuestions) + @"\" + "report.html";
                reportProcess.StartInfo.CreateNoWindow = false;
                reportProcess.StartInfo.WorkingDirectory = Path.GetDirectoryName(PathToQuestions);
                try
                {
                    // A failure to open the report is ignored; the file stays written.
                    reportProcess.Start();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Обработчик события нажатия кнопки "Выбрать темы"
        /// </summary>
        private void chooseTopicsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The previous run does not belong to the questions left after the choice.
            this.Statistics = new InquirerStatistics(0);
            // Resets the screen and, if the file has topics, shows the topic choice again for the
            // loaded questions.
            ActivateChooseTopicsDialog();
            // Re-enabled for the same reason as after loading: ResetQuestioning turned it off.
            this.chooseTopicsToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Обработчик события перерисовки панели с иллюстрацией (если такая иллюстрация загружена в текущий вопрос)
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // A Picture is shown as BackgroundImage, so only a program fragment is drawn here. It
            // is drawn in an 8-point monospace font from the panel's top-left corner, and text
            // beyond the panel's bounds is clipped.
            if (this.IllustrationTypeOfPath1 == IllustrationType.ProgramFragment)
            {
                Graphics graph = e.Graphics;
                using (Font MyDrawingFont = new Font(FontFamily.GenericMonospace, 8, FontStyle.Regular, GraphicsUnit.Point))
                    graph.DrawString(Figure1, MyDrawingFont, Brushes.Black, 0, 0);
            }
        }

        /// <summary>
        /// Обработчик события перерисовки панели с иллюстрацией (если такая иллюстрация загружена в текущий вопрос)
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            // Same drawing as panel1_Paint, for the second illustration.
            if (this.IllustrationTypeOfPath2 == IllustrationType.ProgramFragment)
            {
                Graphics graph = e.Graphics;
                using (Font MyDrawingFont = new Font(FontFamily.GenericMonospace, 8, FontStyle.Regular, GraphicsUnit.Point))
                    graph.DrawString(Figure2, MyDrawingFont, Brushes.Black, 0, 0);
            }
        }

        /// <summary>
        /// Обработчик события нажатия кнопки "Начать"
        /// </summary>
        private void btnCheckStart_Click(object sender, EventArgs e)
        {
            // ПЕРВЫЙ ВОПРОС
            if (this.JustLoaded)
            {
                // All five buttons are shown here; btnNext_Click then hides the third to fifth
                // when the question has fewer variants.
                rbVariant1.Visible = true;
                rbVariant2.Visible = true;
                rbVariant3.Visible = true;
                rbVariant4.Visible = true;
                rbVariant5.Visible = true;
                // btnNext_Click unchecks all five again, so the first question still starts with
                // nothing selected.
                rbVariant1.Checked = true;
                btnNext.Visible = true;
                btnCheckStart.Text = "Проверить";
                // Sized to the question count left after the topic filter; the timer runs until
                // btnNext_Click finds no next question.
                this.Statistics = new InquirerStatistics(this.ThisInquirer.GetQuestionsQuantity());
                this.Statistics.StartTimer();
                // With 0 here, btnNext_Click fetches question 1.
                this.CurrentQuestionNumber = 0;
                // Called directly to show the first question; it also enables Check and disables
                // Next.
                btnNext_Click(sender, e);
                this.JustLoaded = false;
                statisticsToolStripMenuItem.Enabled = true;
                return;
            }

            // ОСТАЛЬНЫЕ ВОПРОСЫ
            if (!rbVariant1.Checked && !rbVariant2.Checked && !rbVariant3.Checked && !rbVariant4.Checked && !rbVariant5.Checked)
            {
                MessageBox.Show("Выберите вариант ответа!");
                return;
            }
            // Disabling Check after one answer means each question is counted in Statistics only
            // once.
            btnNext.Enabled = true;
            btnCheckStart.Enabled = false;
            // Maps the checked button to a 1-based variant number and compares it with
            // CorrectAnswer; e.g. rbVariant3 checked gives 3. All five share groupBox1, so at most
            // one is checked.
            Int32 UserAnswerNumber = 0;
            if (rbVariant1.Checked) UserAnswerNumber = 1;
            if (rbVariant2.Checked) UserAnswerNumber = 2;
            if (rbVariant3.Checked) UserAnswerNumber = 3;
            if (rbVariant4.Checked) UserAnswerNumber = 4;
            if (rbVariant5.Checked) UserAnswerNumber = 5;
            if (this.ThisInquirer.GetQuestionByNumber(CurrentQuestionNumber).CorrectAnswer == UserAnswerNumber)
            {
                this.labelStatus.Text = "Статус ответа: верно";
                this.labelStatus.ForeColor = Color.Green;
                this.Statistics.AddCorrectAnswer();
            }
            else
            {
                this.labelStatus.Text = "Статус ответа: ошибка";
                this.labelStatus.ForeColor = Color.Red;
                this.Statistics.AddIncorrectAnswer();
            }
        }

        /// <summary>
        /// Обработчик события нажатия кнопки "Далее"
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            btnCheckStart.Enabled = true;
            btnNext.Enabled = false;

            // A null result is treated as the end of the run.
            Question question = this.ThisInquirer.GetQuestionByNumber(CurrentQuestionNumber + 1);
            if (question == null)
            {
                // The timer stops before the summary is shown. Statistics is kept after the reset,
                // so the save offer on closing or on the next load still sees this run.
                this.Statistics.StopTimer();
                StatisticsForm statisticsForm = new StatisticsForm(this.ThisInquirer, this.Statistics, Path.GetDirectoryName(PathToQuestions));
                statisticsForm.ShowDialog();

                ResetQuestioning();
                return;
            }

            // Incremented only once a question is found, so it never passes the question count.
            this.CurrentQuestionNumber += 1;

            // A negative TopicNumber means no topic and leaves the label as "Тема: "; otherwise it
            // indexes the Topics list.
            this.labelTopic.Text = "Тема: " + (question.TopicNumber >= 0 ? this.ThisInquirer.Topics[question.TopicNumber] : "");

            // E.g. the third of ten questions reads "Вопрос 3 из 10:".
            this.labelQuestionNumber.Text = "Вопрос " + this.CurrentQuestionNumber.ToString() + " из " + this.ThisInquirer.GetQuestionsQuantity() + ":";
            this.labelQuestionText.Text = question.Text;
            this.labelStatus.Text = "Статус ответа: отсутствует";
            this.labelStatus.ForeColor = SystemColors.ControlText;
            // The first two variants are used as they are. The third to fifth are shown only when
            // non-null and non-empty, so Variants needs at least five entries.
            this.rbVariant1.Text = question.Variants[0];
            this.rbVariant2.Text = question.Variants[1];
            if (question.Variants[2] != null)
                if (question.Variants[2].Length > 0)
                {
                    this.rbVariant3.Visible = true;
                    this.rbVariant3.Text = question.Variants[2];
                }
                else this.rbVariant3.Visible = false;
            else this.rbVariant3.Visible = false;
            if (question.Variants[3] != null)
                if (question.Variants[3].Length > 0)
                {
                    this.rbVariant4.Visible = true;
                    this.rbVariant4.Text = question.Variants[3];
                }
                else this.rbVariant4.Visible = false;
            else this.rbVariant4.Visible = false;
            if (question.Variants[4] != null)
                if (question.Variants[4].Length > 0)
                {
                    this.rbVariant5.Visible = true;
                    this.rbVariant5.Text = question.Variants[4];
                }
                else this.rbVariant5.Visible = false;
            else this.rbVariant5.Visible = false;
            // Nothing starts selected, so the user must make an explicit choice, enforced by the
            // check in btnCheckStart_Click.
            this.rbVariant1.Checked = false;
            this.rbVariant2.Checked = false;
            this.rbVariant3.Checked = false;
            this.rbVariant4.Checked = false;
            this.rbVariant5.Checked = false;

            // Загрузка иллюстраций к текущему вопросу

            String resPath = Path.GetDirectoryName(PathToQuestions) + @"\" + Path.GetFileNameWithoutExtension(PathToQuestions) + " resources" + @"\";
            // The previous question's pictures are released and its illustrations wiped, so that
            // none of them stays shown with this question.
            if (this.panel1.BackgroundImage != null)
                this.panel1.BackgroundImage.Dispose();
            this.panel1.BackgroundImage = null;
            if (this.panel2.BackgroundImage != null)
                this.panel2.BackgroundImage.Dispose();
            this.panel2.BackgroundImage = null;
            // Invalidate only queues repaints, which run after this handler has set the new
            // illustration types and text.
            this.panel1.Invalidate();
            this.panel2.Invalidate();
            // Copied into fields because the Paint handlers have no access to the question.
            this.IllustrationTypeOfPath1 = question.IllustrationTypeFig1;
            this.IllustrationTypeOfPath2 = question.IllustrationTypeFig2;
            if (this.IllustrationTypeOfPath1 != IllustrationType.Nothing)
            {
                if (this.IllustrationTypeOfPath1 == IllustrationType.Picture)
                {
                    // Images come from a folder named after the questions file, under the name
                    // SaveToFile stored in Fig1. For C:\q\questions.xml and the third question of
                    // the file this is C:\q\questions resources\pic3_1.bmp.
                    this.Figure1 = resPath + question.Fig1;
                    // If the image file is missing, the panel stays blank and Figure1 is emptied.
                    if (File.Exists(this.Figure1))
                    {
                        // Image.FromFile keeps the file open until the image is disposed, which
                        // the next question or ResetQuestioning does.
                        this.panel1.BackgroundImage = Image.FromFile(this.Figure1);
                        panel1.BackgroundImageLayout = ImageLayout.Stretch;
                    }
                    else this.Figure1 = "";
                }
                else
                {
                    // Any type other than Nothing or Picture takes Fig1 as text, though Paint
                    // draws it only for ProgramFragment. Refresh repaints the whole form at once.
                    this.Figure1 = question.Fig1;
                    this.Refresh();
                }
            }
            if (this.IllustrationTypeOfPath2 != IllustrationType.Nothing)
            {
                if (this.IllustrationTypeOfPath2 == IllustrationType.Picture)
                {
                    // Same lookup as the first illustration, using Fig2 and panel2.
                    this.Figure2 = resPath + question.Fig2;
                    if (File.Exists(this.Figure2))
                    {
                        this.panel2.BackgroundImage = Image.FromFile(this.Figure2);
                        panel2.BackgroundImageLayout = ImageLayout.Stretch;
                    }
                    else this.Figure2 = "";
                }
                else
                {
                    this.Figure2 = question.Fig2;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Обработчик события закрытия формы InquirerForm
        /// </summary>
        private void InquirerForm_FormClosing(object sender, EventArgs e)
        {
            // Offers to save the last run's report before the form closes.
            SuggestToSaveReport();
        }

        /// <summary>
        /// Сброс результатов опроса (вспомогательная функция)
        /// </summary>
        private void ResetQuestioning()
        {
            // Both menu items stay off until the caller or the next Start click turns them on.
            statisticsToolStripMenuItem.Enabled = false;
            chooseTopicsToolStripMenuItem.Enabled = false;
            this.btnCheckStart.Text = "Начать";
            this.btnCheckStart.Enabled = true;
            this.btnNext.Visible = false;
            this.labelTopic.Text = "Тема";
            this.labelQuestionNumber.Text = "Вопрос";
            this.labelQuestionText.Text = "";
            this.labelStatus.ForeColor = SystemColors.ControlText;
            this.rbVariant1.Visible = false;
            this.rbVariant2.Visible = false;
            this.rbVariant3.Visible = false;
            this.rbVariant4.Visible = false;
            this.rbVariant5.Visible = false;
            // The next Start click therefore starts a new run rather than checking an answer.
            this.JustLoaded = true;
            this.IllustrationTypeOfPath1 = IllustrationType.Nothing;
            this.IllustrationTypeOfPath2 = IllustrationType.Nothing;
            this.Figure1 = "";
            this.Figure2 = "";

            // Disposing releases the image files that Image.FromFile kept open.
            if (this.panel1.BackgroundImage != null)
            {
                this.panel1.BackgroundImage.Dispose();
                this.panel1.BackgroundImage = null;
            }
            if (this.panel2.BackgroundImage != null)
            {
                this.panel2.BackgroundImage.Dispose();
                this.panel2.BackgroundImage = null;
            }

            // Repaints at once, so the Paint handlers see Nothing and draw no leftover fragment
            // text.
            this.Refresh();
        }

        /// <summary>
        /// Диалоговое окно с предложением сохранить отчетов о результатах последнего опроса (вспомогательная функция)
        /// </summary>
        private void SuggestToSaveReport()
        {
            // An existing report.html in the questions folder suppresses the offer, so a report is
            // never overwritten from here.
            if (File.Exists(Path.GetDirectoryName(PathToQuestions) + @"\" + "report.html"))
                return;

            // With no recorded answers there is nothing to report, and no question is asked.
            if (this.Statistics.Answers.Count > 0)
                if (MessageBox.Show("Хотите сохранить отчет?", "Сохранить отчет", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    this.ThisInquirer.SaveDetailedReportToFile(Path.GetDirectoryName(PathToQuestions) + @"\" + "report.html", this.Statistics);
        }

        /// <summary>
        /// Выбор тем для опроса (вспомогательная функция)
        /// </summary>
        private void ActivateChooseTopicsDialog()
        {
            ResetQuestioning();
            // Without topics no dialog is shown and every loaded question stays.
            if (this.ThisInquirer.Topics.Count > 0)
            {
                List<Int32> chosenTopics = new List<int>();
                // After OK, the same list object handed to the form is passed to
                // ApplyTopicsFilter.
                ChooseTopicsForm chooseTopicsForm = new ChooseTopicsForm(this.ThisInquirer.Topics, chosenTopics);
                DialogResult dlgResult = chooseTopicsForm.ShowDialog();
                if (dlgResult != DialogResult.OK)
                {
                    // Any result other than OK drops the loaded questions, leaving an empty
                    // inquirer that reports zero questions.
                    this.ThisInquirer = new Inquirer();
                    return;
                }
                this.ThisInquirer.ApplyTopicsFilter(chosenTopics);
            }
        }
    }
}
