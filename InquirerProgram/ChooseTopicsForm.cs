using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace InquirerProgram
{
    public partial class ChooseTopicsForm : Form
    {
        // Список, в который по нажатию OK заносятся номера выбранных тем
        private List<Int32> ChosenTopics;

        /// <summary>
        /// Конструктор формы ChooseTopicsForm
        /// </summary>
        /// <param name="topics">Темы опросника</param>
        /// <param name="chosenTopics">Список для номеров выбранных тем (по возрастанию)</param>
        public ChooseTopicsForm(List<String> topics, List<Int32> chosenTopics)
        {
            this.ChosenTopics = chosenTopics;
            InitializeComponent();
            foreach (String topic in topics)
                this.clbTopics.Items.Add(topic, true);
        }

        /// <summary>
        /// Обработчик события нажатия кнопки "OK"
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (Int32 index in this.clbTopics.CheckedIndices)
                this.ChosenTopics.Add(index);
        }
    }
}
