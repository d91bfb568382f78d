using System.Collections.Generic;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;

namespace Jalmevo.WELTERIX.DocEngine.Interaction
{
    /// <summary>
    /// Интерфейс конвертера документов(внутреннее представление)    
    /// </summary>
    public interface IDocumentConverter
    {

        /// <summary>
        /// Конверировать документ в документ заданного формата
        /// </summary>
        /// <param name="sourceFilePath">путь к конвертируемому файлу</param>
        /// <param name="resultFilePath">путь к выходному файлу</param>
        /// <param name="formatFileName">формат выходного файла</param>
        /// <param name="processProgress">прогресс процесса</param>       
        ///<returns>результат конвертации</returns>
        bool Convert(string sourceFilePath, string resultFilePath,  string formatFileName, IProcessProgress processProgress);

        /// <summary>
		/// Конверировать документ в документ заданного формата
        /// </summary>
        /// <param name="sourceFilePath">путь к конвертируемому файлу</param>
        /// <param name="resultDirectoryPath">путь к выходной директории(если не задано, то пишется в текущую директорию)</param>
        /// <param name="formatFileName">формат выходного файла</param>
        /// <param name="processProgress">прогресс процесса</param>
        ///<returns>результат конвертации</returns>
        IDocumentConverterResult ConvertToDirectory(string sourceFilePath, string resultDirectoryPath, string formatFileName, IProcessProgress processProgress);

        /// <summary>
		///  Конверировать документ(не только в текущую директорию)
        /// </summary>
        /// <param name="sourcesFilePath">
        /// коллекция файлов составляющих одно изображение. Если формат конвертируемого файла соответствует разным форматам(например multi-tiff+xml), то первый файл коллекции определяет формат конвертируемого файла
        /// </param>
        /// <param name="resultFilePath">путь к выходному файлу(должно ветствоать формату файла)</param>
        /// <param name="processProgress">прогресс процесса</param>
        ///<returns>результат конвертации</returns>
        bool Convert(IEnumerable<ISourceFile> sourcesFilePath, string resultFilePath, IProcessProgress processProgress);

        /// <summary>
		/// Конверировать документ(не только в текущую директорию)
        /// </summary>
        /// <param name="sourcesFilePath">
        /// коллекция файлов составляющих одно изображение. Если формат конвертируемого файла соответствует разным форматам(например multi-tiff+xml), то первый файл коллекции определяет формат конвертируемого файла
        /// </param>
        /// <param name="resultDirectoryPath">путь к выходной директории(если не задано, то пишется в текущую директорию)</param>
        /// <param name="processProgress">прогресс процесса</param>
        ///<returns>результат конвертации</returns>
        IDocumentConverterResult ConvertToDirectory(IEnumerable<ISourceFile> sourcesFilePath, string resultDirectoryPath, IProcessProgress processProgress);

        /// <summary>
        /// Устанавливает дополнительные параметры(кол-во открываемых полей заголовка н-р)
        /// </summary>
        /// <param name="parameterName">имя параметра</param>
        /// <param name="parameterValue">значение</param>
        void SetAdditionalParameter(string parameterName, string parameterValue);
    }

    /// <summary>
    /// Результат работы метода конверации
    /// </summary>
    public interface IDocumentConverterResult
    {
        /// <summary>
        /// результат успешной работы метода конвертации
        /// </summary>
        bool Result { get; set; }

        /// <summary>
        /// Относительный путь к созданным файлам
        /// </summary>
        string FilePath { get; set; }
    }

    /// <summary>
    /// парамеры для входного файла конвертора
    /// </summary>
    public interface ISourceFile
    {   
        /// <summary>
        /// Путь к файлу
        /// </summary>
        string FilePath { get; }

        /// <summary>
        /// Формат файла
        /// </summary>
        string FileFormatName { get; }
    }
}
