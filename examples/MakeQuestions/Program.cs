/*
 * Builds a sample questions file with the InquirerSpace library and takes the output path from the
 * command line. Main fills one Inquirer with two topics and three questions, then moves program
 * fragments out of the question texts. It draws a bitmap for the third question in a fresh
 * temporary folder, hands that folder to SaveToFile, and deletes the folder afterwards.
 * NewQuestion packs its arguments into a Question.
 */
using InquirerSpace;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace MakeQuestions
{
    // Пример: создание файла с вопросами при помощи библиотеки InquirerSpace
    static class Program
    {
        static void Main(string[] args)
        {
            // With no argument, only the usage line is printed and no file is written.
            if (args.Length == 0)
            {
                Console.WriteLine("Использование: mono MakeQuestions.exe <файл с вопросами>");
                return;
            }
            Inquirer inquirer = new Inquirer();
            inquirer.AddTopic("Арифметика");
            inquirer.AddTopic("Программирование");
            // Номера верных ответов считаются с 1, пустые варианты не показываются
            inquirer.StoreQuestion(NewQuestion(0, "Сколько будет 2 + 2?", 2, "3", "4", "5"), 1);
            // The second argument of StoreQuestion is the question number, counted from 1.
            inquirer.StoreQuestion(NewQuestion(1, "Что выведет программа: print(2 + 2)", 1, "4", "22", "Ошибку", "Ничего"), 2);
            Question picture = NewQuestion(0, "Какая фигура на рисунке?", 2, "Круг", "Эллипс", "Квадрат");
            inquirer.StoreQuestion(picture, 3);
            // Фрагменты программ на латинице переносятся из текста вопроса в иллюстрацию
            inquirer.CopyProgFragments();

            // Рисунок рисуется во временной папке, SaveToFile копирует его в папку "<имя файла> resources"
            string tempDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(tempDir);
            using (Bitmap bitmap = new Bitmap(160, 100))
            {
                using (Graphics graph = Graphics.FromImage(bitmap))
                {
                    graph.Clear(Color.White);
                    graph.FillEllipse(Brushes.SteelBlue, 10, 10, 140, 80);
                }
                // The bitmap is saved under the same name that Fig1 gets below. SaveToFile looks
                // the picture up by that name in the folder it is given, and the library tests
                // expect an IOException when the file is not there.
                bitmap.Save(tempDir + "figure.bmp", ImageFormat.Bmp);
            }
            picture.IllustrationTypeFig1 = IllustrationType.Picture;
            picture.Fig1 = "figure.bmp";

            string path = Path.GetFullPath(args[0]);
            // Creating the target folder first lets the sample be saved into a folder that does
            // not exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            inquirer.SaveToFile(path, tempDir);
            Directory.Delete(tempDir, true);
            Console.WriteLine("Сохранено вопросов: " + inquirer.GetQuestionsQuantity());
        }

        private static Question NewQuestion(int topicNumber, string text, int correctAnswer, params string[] variants)
        {
            Question question = new Question();
            question.TopicNumber = topicNumber;
            question.Text = text;
            question.CorrectAnswer = correctAnswer;
            // Any slots of Question.Variants past the given ones keep what the new Question holds.
            // If more variants are given than the array has slots, CopyTo throws.
            variants.CopyTo(question.Variants, 0);
            return question;
        }
    }
}
