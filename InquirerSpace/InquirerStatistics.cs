namespace InquirerSpace
{
    using System;
    using System.Collections.Generic;

    // Класс расчитанный на хранение, подсчет и предоставление статистических данных о пройденном тестировании
    public class InquirerStatistics
    {
        //Время, потраченное на опросник
        private DateTime timeSpent = new DateTime();
        public DateTime TimeSpent
        {
            get
            {
                // A default value means StopTimer has not run yet, so the time elapsed so far is
                // returned.
                if (timeSpent == new DateTime())
                {
                    // The duration is held as a DateTime whose ticks count from zero: 90 seconds
                    // reads as 00:01:30.
                    return new DateTime(DateTime.Now.Ticks - StartTime.Ticks);
                }
                
                return timeSpent;
            }
        }
        
        //Время начала опроса
        private DateTime StartTime;

        //Внутренние переменные, хранящие количество верных и неверных ответов
        private int correctAnswers, incorrectAnswers;

        //Список ответов: значение true - верный, false - неверный
        private List<bool> answers = new List<bool>();

        // Свойство для доступа к записанным результатам ответов
        public List<bool> Answers
        { 
            // This is the live list; adding to it directly leaves the counters unchanged.
            get {return answers;} 
        }


        //Количество верных ответов
        public int CorrectAnswers
        {
            get
            {
                return correctAnswers;            
            }


        }

        //Количество неверных ответов
        public int IncorrectAnswers
        {
            get
            {
                return incorrectAnswers;

            }
        }

        //Переменная, хранящая количество вопросов в опроснике
        private int totalNumberOfQuestions;
        // Свойство для доступа к переменной
        public int TotalNumberOfQuestions
        {
            get { return totalNumberOfQuestions;}
        }


        //Конструктор
        public InquirerStatistics(int QuestionsNumber)
        {
            // The total is not checked against the number of answers recorded.
            totalNumberOfQuestions = QuestionsNumber;
        }

        //Добавление в статистику верного ответа
        public void AddCorrectAnswer()
        {
            // The list and the counter are updated together so they stay consistent.
            this.Answers.Add(true);
            correctAnswers++;
        }

        //Добавление в статистику неверного ответа
        public void AddIncorrectAnswer()
        {
            this.Answers.Add(false);
            incorrectAnswers++;
        }

        //Метод запуска таймера
        public void StartTimer()
        {
            StartTime = DateTime.Now;
        }

        //Метод остановки таймера, рассчет потраченного на опросник времени
        public void StopTimer()
        {
            // A later call overwrites the stored time, still measuring from the same StartTime.
            timeSpent = new DateTime(DateTime.Now.Ticks - StartTime.Ticks);
        }
    }
}
