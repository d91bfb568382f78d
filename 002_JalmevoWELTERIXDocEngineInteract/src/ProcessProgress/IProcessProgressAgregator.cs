namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    /// <summary>
    /// Агрегатор прогресса на заданные доли
    /// </summary>
    public interface IProcessProgressAgregator
    {        
        /// <summary>
        /// Создать часть прогресса(процесс)(для каждого внутреннего процесса)
        /// </summary>
        /// <param name="part">вклад прогресса в общий прогресс</param>
        /// <returns>Процесс, обладающий долей определенной в part</returns>
        IProcessProgress CreateProgressPart(double part);
    }
}
