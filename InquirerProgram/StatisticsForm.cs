using InquirerSpace;
using System;
using System.Windows.Forms;

namespace InquirerProgram
{
    public partial class StatisticsForm : Form
    {
        /// <summary>
        /// Конструктор формы StatisticsForm: краткая статистика пройденного опроса
        /// </summary>
        /// <param name="inquirer">Опросник</param>
        /// <param name="statistics">Статистика опроса</param>
        /// <param name="questionsDirectory">Папка файла с вопросами</param>
        public StatisticsForm(Inquirer inquirer, InquirerStatistics statistics, String questionsDirectory)
        {
            InitializeComponent();
            int answered = statistics.Answers.Count;
            this.labelStatistics.Text =
                "Правильных ответов: " + statistics.CorrectAnswers + " (" + Percent(statistics.CorrectAnswers, answered) + "%)" + Environment.NewLine +
                "Неправильных ответов: " + statistics.IncorrectAnswers + " (" + Percent(statistics.IncorrectAnswers, answered) + "%)" + Environment.NewLine +
                "Отвеченных вопросов: " + answered + Environment.NewLine +
                "Всего вопросов в опроснике: " + statistics.TotalNumberOfQuestions + Environment.NewLine +
                "Потрачено времени: " + statistics.TimeSpent.ToString("HH:mm:ss");
        }

        /// <summary>
        /// Доля ответов в процентах от числа отвеченных вопросов (0, если ответов нет)
        /// </summary>
        private static decimal Percent(int count, int answered)
        {
            if (answered == 0)
                return 0;
            return Math.Round(((decimal)count * 100) / answered, 2);
        }
    }
}
