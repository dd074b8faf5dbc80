using InquirerSpace;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Формы живут в одном X-дисплее: тесты идут по очереди
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InquirerTests
{
    static class Helpers
    {
        // Новая папка для файла с вопросами; отчет "<папка>\report.html" ложится рядом с ней, внутри общей временной папки
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "quiz");
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static Question NewQuestion(int topicNumber, string text, int correctAnswer, params string[] variants)
        {
            Question question = new Question { TopicNumber = topicNumber, Text = text, CorrectAnswer = correctAnswer };
            variants.CopyTo(question.Variants, 0);
            return question;
        }

        // Файл с вопросами, записанный Inquirer.SaveToFile; pictures — папка с рисунками вопросов
        public static string WriteQuiz(string folder, string[] topics, Question[] questions, string pictures = "")
        {
            Inquirer inquirer = new Inquirer();
            foreach (string topic in topics)
                inquirer.AddTopic(topic);
            for (int i = 0; i < questions.Length; i++)
                inquirer.StoreQuestion(questions[i], i + 1);
            string path = Path.Combine(folder, "quiz.dat");
            inquirer.SaveToFile(path, pictures);
            return path;
        }

        public static T Get<T>(this object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static void Press(this Form form, string field)
        {
            object item = form.Get<object>(field);
            if (item is Button)
                ((Button)item).PerformClick();
            else
                ((ToolStripItem)item).PerformClick();
        }

        // Текст окна MessageBox (под Mono он хранится в поле msgbox_text)
        public static string MessageText(Form dialog)
        {
            return dialog.Get<string>("msgbox_text");
        }

        public static void Accept(Form dialog)
        {
            ((Button)dialog.AcceptButton).PerformClick();
        }

        public static void Cancel(Form dialog)
        {
            ((Button)dialog.CancelButton).PerformClick();
        }

        // Выбор файла в окне OpenFileDialog: имя вводится в поле имени файла, затем "Open"
        public static Action<Form> ChooseFile(string path)
        {
            return dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            };
        }

        // Выполняет действие, отвечая на открытые им модальные окна по очереди; их должно быть ровно столько, сколько ответов
        public static void Answer(Action action, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            int seen = 0;
            Form last = null;
            using (Timer timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (dialog == null || dialog == last)
                        return;
                    last = dialog;
                    seen++;
                    if (queue.Count > 0)
                        queue.Dequeue()(dialog);
                    else
                        dialog.Close();
                };
                timer.Start();
                action();
            }
            Assert.Equal(answers.Length, seen);
        }

        // Окно программы, созданное так же, как в Program.Main, и показанное
        public static Form Start(string path, params Action<Form>[] answers)
        {
            Form form = new InquirerProgram.InquirerForm(path);
            Answer(form.Show, answers);
            return form;
        }
    }
}
