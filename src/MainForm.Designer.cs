namespace Absolut
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
						this.mainMenu = new System.Windows.Forms.MenuStrip();
						this.архивToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.загрузитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.задачуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.заданиеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.сохранитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.задачуToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.заданиеToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.всеЗаданияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
						this.печатьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.вАктивномОкнеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.воВсехОкнахToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.параметрыСтраницыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.настройкаПечатиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.копироватьВБуферОбменаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
						this.завершитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
						this.задачаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.стандартныйНаборToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.формульноеЗаданиеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.случайныйДатчикToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.графическоеРедактированиеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
						this.запомнитьКакОбразецToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.взятьОбразецToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.копироватьВоВсеОкнаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.методToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.стандартныйМеетодToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.новыйМетодToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.параметрыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.графикаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.функцияToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.поТочкамРавномернойСеткиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.поТочкамВыполненыхИтерацийToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.датчикиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.лупаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.поискToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.вАктивномОкнеToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.воВсехОкнахToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.пРодолжитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.темпПоказаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.выполнитьСериюToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.сравнитьСРучнымПоискомToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.экспериментToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.новыйToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.расположитьСтопкойToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.показатьВсеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.упорядочитьПиктограммыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.закрытьВсеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.результатToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.итогиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.показатьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.обнулитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.операционныеХарактеристикиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.журналЭкспериментовToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.записатьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.обнулитьToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.автозаписьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.применятьВоВсехОкнахToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
						this.показатьToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.диаграммаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.сравнитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.сравнитьИДиаграммаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.настройкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.английскийToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.цветToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.изменитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.чернобелаяПалитраToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.сохранитьToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.загрузитьToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.справкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.содержаниеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.использованиеСправкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
						this.оПрограммеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.startMenu = new System.Windows.Forms.MenuStrip();
						this.началоToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.выполнитьНовыйЭкспериментToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.загрузитьПакетЗаданийToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
						this.завершитьToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.справкаToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.содержаниеToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.использованиеСправкиToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
						this.оПрограммеToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.LensStrip = new System.Windows.Forms.MenuStrip();
						this.масштабToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.увеличитToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.уменьшитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
						this.завершитьНастройкуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.убратьЛупуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.сдвигToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.лупыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.визораToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.положениеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.наЛучшейТочкеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.установкаПоВизоруToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.справкаToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
						this.StopStrip = new System.Windows.Forms.MenuStrip();
						this.остановитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.StepByStepStrip = new System.Windows.Forms.MenuStrip();
						this.шагToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.безОстановаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.закрытьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.справкаToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
						this.iterStepStrip = new System.Windows.Forms.MenuStrip();
						this.пускToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.безОстановаToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.закрытьToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.справкаToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
						this.seriesStrip = new System.Windows.Forms.MenuStrip();
						this.пускToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.операционныеХарактеристикиToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
						this.показатьВКонцеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.показатьРаздельноToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.показатьСовместноToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.закрвтьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
						this.справкаToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
						this.mainMenu.SuspendLayout();
						this.startMenu.SuspendLayout();
						this.LensStrip.SuspendLayout();
						this.StopStrip.SuspendLayout();
						this.StepByStepStrip.SuspendLayout();
						this.iterStepStrip.SuspendLayout();
						this.seriesStrip.SuspendLayout();
						this.SuspendLayout();
						// 
						// mainMenu
						// 
						this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.архивToolStripMenuItem,
            this.задачаToolStripMenuItem,
            this.методToolStripMenuItem,
            this.графикаToolStripMenuItem,
            this.поискToolStripMenuItem,
            this.экспериментToolStripMenuItem,
            this.результатToolStripMenuItem,
            this.настройкаToolStripMenuItem,
            this.справкаToolStripMenuItem});
						resources.ApplyResources(this.mainMenu, "mainMenu");
						this.mainMenu.Name = "mainMenu";
						// 
						// архивToolStripMenuItem
						// 
						this.архивToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.загрузитьToolStripMenuItem,
            this.сохранитьToolStripMenuItem,
            this.toolStripSeparator1,
            this.печатьToolStripMenuItem,
            this.параметрыСтраницыToolStripMenuItem,
            this.настройкаПечатиToolStripMenuItem,
            this.копироватьВБуферОбменаToolStripMenuItem,
            this.toolStripSeparator2,
            this.завершитьToolStripMenuItem,
            this.toolStripSeparator3});
						this.архивToolStripMenuItem.Name = "архивToolStripMenuItem";
						resources.ApplyResources(this.архивToolStripMenuItem, "архивToolStripMenuItem");
						// 
						// загрузитьToolStripMenuItem
						// 
						this.загрузитьToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.задачуToolStripMenuItem,
            this.заданиеToolStripMenuItem});
						this.загрузитьToolStripMenuItem.Name = "загрузитьToolStripMenuItem";
						resources.ApplyResources(this.загрузитьToolStripMenuItem, "загрузитьToolStripMenuItem");
						// 
						// задачуToolStripMenuItem
						// 
						this.задачуToolStripMenuItem.Name = "задачуToolStripMenuItem";
						resources.ApplyResources(this.задачуToolStripMenuItem, "задачуToolStripMenuItem");
						this.задачуToolStripMenuItem.Click += new System.EventHandler(this.задачуToolStripMenuItem_Click);
						// 
						// заданиеToolStripMenuItem
						// 
						this.заданиеToolStripMenuItem.Name = "заданиеToolStripMenuItem";
						resources.ApplyResources(this.заданиеToolStripMenuItem, "заданиеToolStripMenuItem");
						this.заданиеToolStripMenuItem.Click += new System.EventHandler(this.заданиеToolStripMenuItem_Click);
						// 
						// сохранитьToolStripMenuItem
						// 
						this.сохранитьToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.задачуToolStripMenuItem1,
            this.заданиеToolStripMenuItem1,
            this.всеЗаданияToolStripMenuItem});
						this.сохранитьToolStripMenuItem.Name = "сохранитьToolStripMenuItem";
						resources.ApplyResources(this.сохранитьToolStripMenuItem, "сохранитьToolStripMenuItem");
						// 
						// задачуToolStripMenuItem1
						// 
						this.задачуToolStripMenuItem1.Name = "задачуToolStripMenuItem1";
						resources.ApplyResources(this.задачуToolStripMenuItem1, "задачуToolStripMenuItem1");
						this.задачуToolStripMenuItem1.Click += new System.EventHandler(this.заданиеToolStripMenuItem1_Click);
						// 
						// заданиеToolStripMenuItem1
						// 
						this.заданиеToolStripMenuItem1.Name = "заданиеToolStripMenuItem1";
						resources.ApplyResources(this.заданиеToolStripMenuItem1, "заданиеToolStripMenuItem1");
						this.заданиеToolStripMenuItem1.Click += new System.EventHandler(this.заданиеToolStripMenuItem1_Click_1);
						// 
						// всеЗаданияToolStripMenuItem
						// 
						this.всеЗаданияToolStripMenuItem.Name = "всеЗаданияToolStripMenuItem";
						resources.ApplyResources(this.всеЗаданияToolStripMenuItem, "всеЗаданияToolStripMenuItem");
						this.всеЗаданияToolStripMenuItem.Click += new System.EventHandler(this.всеЗаданияToolStripMenuItem_Click);
						// 
						// toolStripSeparator1
						// 
						this.toolStripSeparator1.Name = "toolStripSeparator1";
						resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
						// 
						// печатьToolStripMenuItem
						// 
						this.печатьToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.вАктивномОкнеToolStripMenuItem,
            this.воВсехОкнахToolStripMenuItem});
						this.печатьToolStripMenuItem.Name = "печатьToolStripMenuItem";
						resources.ApplyResources(this.печатьToolStripMenuItem, "печатьToolStripMenuItem");
						// 
						// вАктивномОкнеToolStripMenuItem
						// 
						this.вАктивномОкнеToolStripMenuItem.Name = "вАктивномОкнеToolStripMenuItem";
						resources.ApplyResources(this.вАктивномОкнеToolStripMenuItem, "вАктивномОкнеToolStripMenuItem");
						this.вАктивномОкнеToolStripMenuItem.Click += new System.EventHandler(this.вАктивномОкнеToolStripMenuItem_Click);
						// 
						// воВсехОкнахToolStripMenuItem
						// 
						this.воВсехОкнахToolStripMenuItem.Name = "воВсехОкнахToolStripMenuItem";
						resources.ApplyResources(this.воВсехОкнахToolStripMenuItem, "воВсехОкнахToolStripMenuItem");
						this.воВсехОкнахToolStripMenuItem.Click += new System.EventHandler(this.воВсехОкнахToolStripMenuItem_Click);
						// 
						// параметрыСтраницыToolStripMenuItem
						// 
						this.параметрыСтраницыToolStripMenuItem.Name = "параметрыСтраницыToolStripMenuItem";
						resources.ApplyResources(this.параметрыСтраницыToolStripMenuItem, "параметрыСтраницыToolStripMenuItem");
						// 
						// настройкаПечатиToolStripMenuItem
						// 
						this.настройкаПечатиToolStripMenuItem.Name = "настройкаПечатиToolStripMenuItem";
						resources.ApplyResources(this.настройкаПечатиToolStripMenuItem, "настройкаПечатиToolStripMenuItem");
						this.настройкаПечатиToolStripMenuItem.Click += new System.EventHandler(this.настройкаПечатиToolStripMenuItem_Click);
						// 
						// копироватьВБуферОбменаToolStripMenuItem
						// 
						this.копироватьВБуферОбменаToolStripMenuItem.Name = "копироватьВБуферОбменаToolStripMenuItem";
						resources.ApplyResources(this.копироватьВБуферОбменаToolStripMenuItem, "копироватьВБуферОбменаToolStripMenuItem");
						this.копироватьВБуферОбменаToolStripMenuItem.Click += new System.EventHandler(this.копироватьВБуферОбменаToolStripMenuItem_Click);
						// 
						// toolStripSeparator2
						// 
						this.toolStripSeparator2.Name = "toolStripSeparator2";
						resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
						// 
						// завершитьToolStripMenuItem
						// 
						this.завершитьToolStripMenuItem.Name = "завершитьToolStripMenuItem";
						resources.ApplyResources(this.завершитьToolStripMenuItem, "завершитьToolStripMenuItem");
						this.завершитьToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
						// 
						// toolStripSeparator3
						// 
						this.toolStripSeparator3.Name = "toolStripSeparator3";
						resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
						// 
						// задачаToolStripMenuItem
						// 
						this.задачаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.стандартныйНаборToolStripMenuItem,
            this.формульноеЗаданиеToolStripMenuItem,
            this.случайныйДатчикToolStripMenuItem,
            this.графическоеРедактированиеToolStripMenuItem,
            this.toolStripSeparator4,
            this.запомнитьКакОбразецToolStripMenuItem,
            this.взятьОбразецToolStripMenuItem,
            this.копироватьВоВсеОкнаToolStripMenuItem});
						this.задачаToolStripMenuItem.Name = "задачаToolStripMenuItem";
						resources.ApplyResources(this.задачаToolStripMenuItem, "задачаToolStripMenuItem");
						// 
						// стандартныйНаборToolStripMenuItem
						// 
						this.стандартныйНаборToolStripMenuItem.Name = "стандартныйНаборToolStripMenuItem";
						resources.ApplyResources(this.стандартныйНаборToolStripMenuItem, "стандартныйНаборToolStripMenuItem");
						this.стандартныйНаборToolStripMenuItem.Click += new System.EventHandler(this.стандартныйНаборToolStripMenuItem_Click);
						// 
						// формульноеЗаданиеToolStripMenuItem
						// 
						this.формульноеЗаданиеToolStripMenuItem.Name = "формульноеЗаданиеToolStripMenuItem";
						resources.ApplyResources(this.формульноеЗаданиеToolStripMenuItem, "формульноеЗаданиеToolStripMenuItem");
						this.формульноеЗаданиеToolStripMenuItem.Click += new System.EventHandler(this.формульноеЗаданиеToolStripMenuItem_Click);
						// 
						// случайныйДатчикToolStripMenuItem
						// 
						this.случайныйДатчикToolStripMenuItem.Name = "случайныйДатчикToolStripMenuItem";
						resources.ApplyResources(this.случайныйДатчикToolStripMenuItem, "случайныйДатчикToolStripMenuItem");
						this.случайныйДатчикToolStripMenuItem.Click += new System.EventHandler(this.случайныйДатчикToolStripMenuItem_Click);
						// 
						// графическоеРедактированиеToolStripMenuItem
						// 
						this.графическоеРедактированиеToolStripMenuItem.Name = "графическоеРедактированиеToolStripMenuItem";
						resources.ApplyResources(this.графическоеРедактированиеToolStripMenuItem, "графическоеРедактированиеToolStripMenuItem");
						this.графическоеРедактированиеToolStripMenuItem.Click += new System.EventHandler(this.графическоеРедактированиеToolStripMenuItem_Click);
						// 
						// toolStripSeparator4
						// 
						this.toolStripSeparator4.Name = "toolStripSeparator4";
						resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
						// 
						// запомнитьКакОбразецToolStripMenuItem
						// 
						this.запомнитьКакОбразецToolStripMenuItem.Name = "запомнитьКакОбразецToolStripMenuItem";
						resources.ApplyResources(this.запомнитьКакОбразецToolStripMenuItem, "запомнитьКакОбразецToolStripMenuItem");
						this.запомнитьКакОбразецToolStripMenuItem.Click += new System.EventHandler(this.запомнитьКакОбразецToolStripMenuItem_Click);
						// 
						// взятьОбразецToolStripMenuItem
						// 
						this.взятьОбразецToolStripMenuItem.Name = "взятьОбразецToolStripMenuItem";
						resources.ApplyResources(this.взятьОбразецToolStripMenuItem, "взятьОбразецToolStripMenuItem");
						this.взятьОбразецToolStripMenuItem.Click += new System.EventHandler(this.взятьОбразецToolStripMenuItem_Click);
						// 
						// копироватьВоВсеОкнаToolStripMenuItem
						// 
						this.копироватьВоВсеОкнаToolStripMenuItem.Name = "копироватьВоВсеОкнаToolStripMenuItem";
						resources.ApplyResources(this.копироватьВоВсеОкнаToolStripMenuItem, "копироватьВоВсеОкнаToolStripMenuItem");
						this.копироватьВоВсеОкнаToolStripMenuItem.Click += new System.EventHandler(this.копироватьВоВсеОкнаToolStripMenuItem_Click);
						// 
						// методToolStripMenuItem
						// 
						this.методToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.стандартныйМеетодToolStripMenuItem,
            this.новыйМетодToolStripMenuItem,
            this.параметрыToolStripMenuItem});
						this.методToolStripMenuItem.Name = "методToolStripMenuItem";
						resources.ApplyResources(this.методToolStripMenuItem, "методToolStripMenuItem");
						// 
						// стандартныйМеетодToolStripMenuItem
						// 
						this.стандартныйМеетодToolStripMenuItem.Name = "стандартныйМеетодToolStripMenuItem";
						resources.ApplyResources(this.стандартныйМеетодToolStripMenuItem, "стандартныйМеетодToolStripMenuItem");
						this.стандартныйМеетодToolStripMenuItem.Click += new System.EventHandler(this.стандартныйМеетодToolStripMenuItem_Click);
						// 
						// новыйМетодToolStripMenuItem
						// 
						this.новыйМетодToolStripMenuItem.Name = "новыйМетодToolStripMenuItem";
						resources.ApplyResources(this.новыйМетодToolStripMenuItem, "новыйМетодToolStripMenuItem");
						this.новыйМетодToolStripMenuItem.Click += new System.EventHandler(this.новыйМетодToolStripMenuItem_Click);
						// 
						// параметрыToolStripMenuItem
						// 
						this.параметрыToolStripMenuItem.Name = "параметрыToolStripMenuItem";
						resources.ApplyResources(this.параметрыToolStripMenuItem, "параметрыToolStripMenuItem");
						this.параметрыToolStripMenuItem.Click += new System.EventHandler(this.параметрыToolStripMenuItem_Click);
						// 
						// графикаToolStripMenuItem
						// 
						this.графикаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.функцияToolStripMenuItem,
            this.датчикиToolStripMenuItem,
            this.лупаToolStripMenuItem});
						this.графикаToolStripMenuItem.Name = "графикаToolStripMenuItem";
						resources.ApplyResources(this.графикаToolStripMenuItem, "графикаToolStripMenuItem");
						// 
						// функцияToolStripMenuItem
						// 
						this.функцияToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.поТочкамРавномернойСеткиToolStripMenuItem,
            this.поТочкамВыполненыхИтерацийToolStripMenuItem});
						this.функцияToolStripMenuItem.Name = "функцияToolStripMenuItem";
						resources.ApplyResources(this.функцияToolStripMenuItem, "функцияToolStripMenuItem");
						// 
						// поТочкамРавномернойСеткиToolStripMenuItem
						// 
						this.поТочкамРавномернойСеткиToolStripMenuItem.Name = "поТочкамРавномернойСеткиToolStripMenuItem";
						resources.ApplyResources(this.поТочкамРавномернойСеткиToolStripMenuItem, "поТочкамРавномернойСеткиToolStripMenuItem");
						this.поТочкамРавномернойСеткиToolStripMenuItem.Click += new System.EventHandler(this.поТочкамРавномернойСеткиToolStripMenuItem_Click);
						// 
						// поТочкамВыполненыхИтерацийToolStripMenuItem
						// 
						this.поТочкамВыполненыхИтерацийToolStripMenuItem.Name = "поТочкамВыполненыхИтерацийToolStripMenuItem";
						resources.ApplyResources(this.поТочкамВыполненыхИтерацийToolStripMenuItem, "поТочкамВыполненыхИтерацийToolStripMenuItem");
						this.поТочкамВыполненыхИтерацийToolStripMenuItem.Click += new System.EventHandler(this.поТочкамВыполненыхИтерацийToolStripMenuItem_Click);
						// 
						// датчикиToolStripMenuItem
						// 
						this.датчикиToolStripMenuItem.Name = "датчикиToolStripMenuItem";
						resources.ApplyResources(this.датчикиToolStripMenuItem, "датчикиToolStripMenuItem");
						this.датчикиToolStripMenuItem.Click += new System.EventHandler(this.датчикиToolStripMenuItem_Click);
						// 
						// лупаToolStripMenuItem
						// 
						this.лупаToolStripMenuItem.Name = "лупаToolStripMenuItem";
						resources.ApplyResources(this.лупаToolStripMenuItem, "лупаToolStripMenuItem");
						this.лупаToolStripMenuItem.Click += new System.EventHandler(this.лупаToolStripMenuItem_Click);
						// 
						// поискToolStripMenuItem
						// 
						this.поискToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.вАктивномОкнеToolStripMenuItem1,
            this.воВсехОкнахToolStripMenuItem1,
            this.пРодолжитьToolStripMenuItem,
            this.темпПоказаToolStripMenuItem,
            this.выполнитьСериюToolStripMenuItem,
            this.сравнитьСРучнымПоискомToolStripMenuItem});
						this.поискToolStripMenuItem.Name = "поискToolStripMenuItem";
						resources.ApplyResources(this.поискToolStripMenuItem, "поискToolStripMenuItem");
						// 
						// вАктивномОкнеToolStripMenuItem1
						// 
						this.вАктивномОкнеToolStripMenuItem1.Name = "вАктивномОкнеToolStripMenuItem1";
						resources.ApplyResources(this.вАктивномОкнеToolStripMenuItem1, "вАктивномОкнеToolStripMenuItem1");
						this.вАктивномОкнеToolStripMenuItem1.Click += new System.EventHandler(this.запуститьВТекущемОкнеToolStripMenuItem_Click);
						// 
						// воВсехОкнахToolStripMenuItem1
						// 
						this.воВсехОкнахToolStripMenuItem1.Name = "воВсехОкнахToolStripMenuItem1";
						resources.ApplyResources(this.воВсехОкнахToolStripMenuItem1, "воВсехОкнахToolStripMenuItem1");
						this.воВсехОкнахToolStripMenuItem1.Click += new System.EventHandler(this.запускВездеToolStripMenuItem_Click);
						// 
						// пРодолжитьToolStripMenuItem
						// 
						resources.ApplyResources(this.пРодолжитьToolStripMenuItem, "пРодолжитьToolStripMenuItem");
						this.пРодолжитьToolStripMenuItem.Name = "пРодолжитьToolStripMenuItem";
						this.пРодолжитьToolStripMenuItem.Click += new System.EventHandler(this.пРодолжитьToolStripMenuItem_Click);
						// 
						// темпПоказаToolStripMenuItem
						// 
						this.темпПоказаToolStripMenuItem.Name = "темпПоказаToolStripMenuItem";
						resources.ApplyResources(this.темпПоказаToolStripMenuItem, "темпПоказаToolStripMenuItem");
						this.темпПоказаToolStripMenuItem.Click += new System.EventHandler(this.темпПоказаToolStripMenuItem_Click);
						// 
						// выполнитьСериюToolStripMenuItem
						// 
						this.выполнитьСериюToolStripMenuItem.Name = "выполнитьСериюToolStripMenuItem";
						resources.ApplyResources(this.выполнитьСериюToolStripMenuItem, "выполнитьСериюToolStripMenuItem");
						this.выполнитьСериюToolStripMenuItem.Click += new System.EventHandler(this.выполнитьСериюToolStripMenuItem_Click);
						// 
						// сравнитьСРучнымПоискомToolStripMenuItem
						// 
						this.сравнитьСРучнымПоискомToolStripMenuItem.Name = "сравнитьСРучнымПоискомToolStripMenuItem";
						resources.ApplyResources(this.сравнитьСРучнымПоискомToolStripMenuItem, "сравнитьСРучнымПоискомToolStripMenuItem");
						this.сравнитьСРучнымПоискомToolStripMenuItem.Click += new System.EventHandler(this.сравнитьСРучнымПоискомToolStripMenuItem_Click);
						// 
						// экспериментToolStripMenuItem
						// 
						this.экспериментToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.новыйToolStripMenuItem,
            this.расположитьСтопкойToolStripMenuItem,
            this.показатьВсеToolStripMenuItem,
            this.упорядочитьПиктограммыToolStripMenuItem,
            this.закрытьВсеToolStripMenuItem});
						this.экспериментToolStripMenuItem.Name = "экспериментToolStripMenuItem";
						resources.ApplyResources(this.экспериментToolStripMenuItem, "экспериментToolStripMenuItem");
						// 
						// новыйToolStripMenuItem
						// 
						this.новыйToolStripMenuItem.Name = "новыйToolStripMenuItem";
						resources.ApplyResources(this.новыйToolStripMenuItem, "новыйToolStripMenuItem");
						this.новыйToolStripMenuItem.Click += new System.EventHandler(this.новыйToolStripMenuItem_Click);
						// 
						// расположитьСтопкойToolStripMenuItem
						// 
						this.расположитьСтопкойToolStripMenuItem.Name = "расположитьСтопкойToolStripMenuItem";
						resources.ApplyResources(this.расположитьСтопкойToolStripMenuItem, "расположитьСтопкойToolStripMenuItem");
						this.расположитьСтопкойToolStripMenuItem.Click += new System.EventHandler(this.расположитьСтопкойToolStripMenuItem_Click);
						// 
						// показатьВсеToolStripMenuItem
						// 
						this.показатьВсеToolStripMenuItem.Name = "показатьВсеToolStripMenuItem";
						resources.ApplyResources(this.показатьВсеToolStripMenuItem, "показатьВсеToolStripMenuItem");
						this.показатьВсеToolStripMenuItem.Click += new System.EventHandler(this.показатьВсеToolStripMenuItem_Click);
						// 
						// упорядочитьПиктограммыToolStripMenuItem
						// 
						this.упорядочитьПиктограммыToolStripMenuItem.Name = "упорядочитьПиктограммыToolStripMenuItem";
						resources.ApplyResources(this.упорядочитьПиктограммыToolStripMenuItem, "упорядочитьПиктограммыToolStripMenuItem");
						// 
						// закрытьВсеToolStripMenuItem
						// 
						this.закрытьВсеToolStripMenuItem.Name = "закрытьВсеToolStripMenuItem";
						resources.ApplyResources(this.закрытьВсеToolStripMenuItem, "закрытьВсеToolStripMenuItem");
						this.закрытьВсеToolStripMenuItem.Click += new System.EventHandler(this.закрытьВсеToolStripMenuItem_Click);
						// 
						// результатToolStripMenuItem
						// 
						this.результатToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.итогиToolStripMenuItem,
            this.операционныеХарактеристикиToolStripMenuItem,
            this.журналЭкспериментовToolStripMenuItem});
						this.результатToolStripMenuItem.Name = "результатToolStripMenuItem";
						resources.ApplyResources(this.результатToolStripMenuItem, "результатToolStripMenuItem");
						// 
						// итогиToolStripMenuItem
						// 
						this.итогиToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.показатьToolStripMenuItem,
            this.обнулитьToolStripMenuItem});
						this.итогиToolStripMenuItem.Name = "итогиToolStripMenuItem";
						resources.ApplyResources(this.итогиToolStripMenuItem, "итогиToolStripMenuItem");
						// 
						// показатьToolStripMenuItem
						// 
						this.показатьToolStripMenuItem.Name = "показатьToolStripMenuItem";
						resources.ApplyResources(this.показатьToolStripMenuItem, "показатьToolStripMenuItem");
						this.показатьToolStripMenuItem.Click += new System.EventHandler(this.показатьToolStripMenuItem_Click);
						// 
						// обнулитьToolStripMenuItem
						// 
						this.обнулитьToolStripMenuItem.Name = "обнулитьToolStripMenuItem";
						resources.ApplyResources(this.обнулитьToolStripMenuItem, "обнулитьToolStripMenuItem");
						this.обнулитьToolStripMenuItem.Click += new System.EventHandler(this.обнулитьToolStripMenuItem_Click);
						// 
						// операционныеХарактеристикиToolStripMenuItem
						// 
						this.операционныеХарактеристикиToolStripMenuItem.Name = "операционныеХарактеристикиToolStripMenuItem";
						resources.ApplyResources(this.операционныеХарактеристикиToolStripMenuItem, "операционныеХарактеристикиToolStripMenuItem");
						this.операционныеХарактеристикиToolStripMenuItem.Click += new System.EventHandler(this.операционныеХарактеристикиToolStripMenuItem_Click);
						// 
						// журналЭкспериментовToolStripMenuItem
						// 
						this.журналЭкспериментовToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.записатьToolStripMenuItem,
            this.обнулитьToolStripMenuItem1,
            this.автозаписьToolStripMenuItem,
            this.применятьВоВсехОкнахToolStripMenuItem,
            this.toolStripSeparator5,
            this.показатьToolStripMenuItem1,
            this.диаграммаToolStripMenuItem,
            this.сравнитьToolStripMenuItem,
            this.сравнитьИДиаграммаToolStripMenuItem});
						this.журналЭкспериментовToolStripMenuItem.Name = "журналЭкспериментовToolStripMenuItem";
						resources.ApplyResources(this.журналЭкспериментовToolStripMenuItem, "журналЭкспериментовToolStripMenuItem");
						// 
						// записатьToolStripMenuItem
						// 
						this.записатьToolStripMenuItem.Name = "записатьToolStripMenuItem";
						resources.ApplyResources(this.записатьToolStripMenuItem, "записатьToolStripMenuItem");
						this.записатьToolStripMenuItem.Click += new System.EventHandler(this.записатьToolStripMenuItem_Click);
						// 
						// обнулитьToolStripMenuItem1
						// 
						this.обнулитьToolStripMenuItem1.Name = "обнулитьToolStripMenuItem1";
						resources.ApplyResources(this.обнулитьToolStripMenuItem1, "обнулитьToolStripMenuItem1");
						this.обнулитьToolStripMenuItem1.Click += new System.EventHandler(this.обнулитьToolStripMenuItem1_Click);
						// 
						// автозаписьToolStripMenuItem
						// 
						this.автозаписьToolStripMenuItem.Name = "автозаписьToolStripMenuItem";
						resources.ApplyResources(this.автозаписьToolStripMenuItem, "автозаписьToolStripMenuItem");
						this.автозаписьToolStripMenuItem.Click += new System.EventHandler(this.автозаписьToolStripMenuItem_Click);
						// 
						// применятьВоВсехОкнахToolStripMenuItem
						// 
						this.применятьВоВсехОкнахToolStripMenuItem.CheckOnClick = true;
						this.применятьВоВсехОкнахToolStripMenuItem.Name = "применятьВоВсехОкнахToolStripMenuItem";
						resources.ApplyResources(this.применятьВоВсехОкнахToolStripMenuItem, "применятьВоВсехОкнахToolStripMenuItem");
						this.применятьВоВсехОкнахToolStripMenuItem.Click += new System.EventHandler(this.применятьВоВсехОкнахToolStripMenuItem_Click);
						// 
						// toolStripSeparator5
						// 
						this.toolStripSeparator5.Name = "toolStripSeparator5";
						resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
						// 
						// показатьToolStripMenuItem1
						// 
						this.показатьToolStripMenuItem1.Name = "показатьToolStripMenuItem1";
						resources.ApplyResources(this.показатьToolStripMenuItem1, "показатьToolStripMenuItem1");
						this.показатьToolStripMenuItem1.Click += new System.EventHandler(this.показатьToolStripMenuItem1_Click);
						// 
						// диаграммаToolStripMenuItem
						// 
						this.диаграммаToolStripMenuItem.Name = "диаграммаToolStripMenuItem";
						resources.ApplyResources(this.диаграммаToolStripMenuItem, "диаграммаToolStripMenuItem");
						this.диаграммаToolStripMenuItem.Click += new System.EventHandler(this.диаграммаToolStripMenuItem_Click);
						// 
						// сравнитьToolStripMenuItem
						// 
						this.сравнитьToolStripMenuItem.Name = "сравнитьToolStripMenuItem";
						resources.ApplyResources(this.сравнитьToolStripMenuItem, "сравнитьToolStripMenuItem");
						this.сравнитьToolStripMenuItem.Click += new System.EventHandler(this.сравнитьToolStripMenuItem_Click);
						// 
						// сравнитьИДиаграммаToolStripMenuItem
						// 
						this.сравнитьИДиаграммаToolStripMenuItem.Name = "сравнитьИДиаграммаToolStripMenuItem";
						resources.ApplyResources(this.сравнитьИДиаграммаToolStripMenuItem, "сравнитьИДиаграммаToolStripMenuItem");
						this.сравнитьИДиаграммаToolStripMenuItem.Click += new System.EventHandler(this.сравнитьИДиаграммаToolStripMenuItem_Click);
						// 
						// настройкаToolStripMenuItem
						// 
						this.настройкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.английскийToolStripMenuItem,
            this.цветToolStripMenuItem});
						this.настройкаToolStripMenuItem.Name = "настройкаToolStripMenuItem";
						resources.ApplyResources(this.настройкаToolStripMenuItem, "настройкаToolStripMenuItem");
						// 
						// английскийToolStripMenuItem
						// 
						this.английскийToolStripMenuItem.Name = "английскийToolStripMenuItem";
						resources.ApplyResources(this.английскийToolStripMenuItem, "английскийToolStripMenuItem");
						this.английскийToolStripMenuItem.Click += new System.EventHandler(this.английскийToolStripMenuItem_Click);
						// 
						// цветToolStripMenuItem
						// 
						this.цветToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.изменитьToolStripMenuItem,
            this.чернобелаяПалитраToolStripMenuItem,
            this.сохранитьToolStripMenuItem1,
            this.загрузитьToolStripMenuItem1});
						this.цветToolStripMenuItem.Name = "цветToolStripMenuItem";
						resources.ApplyResources(this.цветToolStripMenuItem, "цветToolStripMenuItem");
						// 
						// изменитьToolStripMenuItem
						// 
						this.изменитьToolStripMenuItem.Name = "изменитьToolStripMenuItem";
						resources.ApplyResources(this.изменитьToolStripMenuItem, "изменитьToolStripMenuItem");
						this.изменитьToolStripMenuItem.Click += new System.EventHandler(this.изменитьToolStripMenuItem_Click);
						// 
						// чернобелаяПалитраToolStripMenuItem
						// 
						this.чернобелаяПалитраToolStripMenuItem.CheckOnClick = true;
						this.чернобелаяПалитраToolStripMenuItem.Name = "чернобелаяПалитраToolStripMenuItem";
						resources.ApplyResources(this.чернобелаяПалитраToolStripMenuItem, "чернобелаяПалитраToolStripMenuItem");
						this.чернобелаяПалитраToolStripMenuItem.Click += new System.EventHandler(this.чернобелаяПалитраToolStripMenuItem_Click);
						// 
						// сохранитьToolStripMenuItem1
						// 
						this.сохранитьToolStripMenuItem1.Name = "сохранитьToolStripMenuItem1";
						resources.ApplyResources(this.сохранитьToolStripMenuItem1, "сохранитьToolStripMenuItem1");
						this.сохранитьToolStripMenuItem1.Click += new System.EventHandler(this.сохранитьToolStripMenuItem1_Click);
						// 
						// загрузитьToolStripMenuItem1
						// 
						this.загрузитьToolStripMenuItem1.Name = "загрузитьToolStripMenuItem1";
						resources.ApplyResources(this.загрузитьToolStripMenuItem1, "загрузитьToolStripMenuItem1");
						this.загрузитьToolStripMenuItem1.Click += new System.EventHandler(this.загрузитьToolStripMenuItem1_Click);
						// 
						// справкаToolStripMenuItem
						// 
						this.справкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.содержаниеToolStripMenuItem,
            this.использованиеСправкиToolStripMenuItem,
            this.toolStripSeparator6,
            this.оПрограммеToolStripMenuItem});
						this.справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
						resources.ApplyResources(this.справкаToolStripMenuItem, "справкаToolStripMenuItem");
						// 
						// содержаниеToolStripMenuItem
						// 
						this.содержаниеToolStripMenuItem.Name = "содержаниеToolStripMenuItem";
						resources.ApplyResources(this.содержаниеToolStripMenuItem, "содержаниеToolStripMenuItem");
						// 
						// использованиеСправкиToolStripMenuItem
						// 
						this.использованиеСправкиToolStripMenuItem.Name = "использованиеСправкиToolStripMenuItem";
						resources.ApplyResources(this.использованиеСправкиToolStripMenuItem, "использованиеСправкиToolStripMenuItem");
						// 
						// toolStripSeparator6
						// 
						this.toolStripSeparator6.Name = "toolStripSeparator6";
						resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
						// 
						// оПрограммеToolStripMenuItem
						// 
						this.оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
						resources.ApplyResources(this.оПрограммеToolStripMenuItem, "оПрограммеToolStripMenuItem");
						// 
						// startMenu
						// 
						this.startMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.началоToolStripMenuItem,
            this.справкаToolStripMenuItem1});
						resources.ApplyResources(this.startMenu, "startMenu");
						this.startMenu.Name = "startMenu";
						// 
						// началоToolStripMenuItem
						// 
						this.началоToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.выполнитьНовыйЭкспериментToolStripMenuItem,
            this.загрузитьПакетЗаданийToolStripMenuItem,
            this.toolStripSeparator8,
            this.завершитьToolStripMenuItem1});
						this.началоToolStripMenuItem.Name = "началоToolStripMenuItem";
						resources.ApplyResources(this.началоToolStripMenuItem, "началоToolStripMenuItem");
						// 
						// выполнитьНовыйЭкспериментToolStripMenuItem
						// 
						this.выполнитьНовыйЭкспериментToolStripMenuItem.Name = "выполнитьНовыйЭкспериментToolStripMenuItem";
						resources.ApplyResources(this.выполнитьНовыйЭкспериментToolStripMenuItem, "выполнитьНовыйЭкспериментToolStripMenuItem");
						this.выполнитьНовыйЭкспериментToolStripMenuItem.Click += new System.EventHandler(this.новыйToolStripMenuItem_Click);
						// 
						// загрузитьПакетЗаданийToolStripMenuItem
						// 
						this.загрузитьПакетЗаданийToolStripMenuItem.Name = "загрузитьПакетЗаданийToolStripMenuItem";
						resources.ApplyResources(this.загрузитьПакетЗаданийToolStripMenuItem, "загрузитьПакетЗаданийToolStripMenuItem");
						this.загрузитьПакетЗаданийToolStripMenuItem.Click += new System.EventHandler(this.загрузитьПакетЗаданийToolStripMenuItem_Click);
						// 
						// toolStripSeparator8
						// 
						this.toolStripSeparator8.Name = "toolStripSeparator8";
						resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
						// 
						// завершитьToolStripMenuItem1
						// 
						this.завершитьToolStripMenuItem1.Name = "завершитьToolStripMenuItem1";
						resources.ApplyResources(this.завершитьToolStripMenuItem1, "завершитьToolStripMenuItem1");
						this.завершитьToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
						// 
						// справкаToolStripMenuItem1
						// 
						this.справкаToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.содержаниеToolStripMenuItem1,
            this.использованиеСправкиToolStripMenuItem1,
            this.toolStripSeparator7,
            this.оПрограммеToolStripMenuItem1});
						this.справкаToolStripMenuItem1.Name = "справкаToolStripMenuItem1";
						resources.ApplyResources(this.справкаToolStripMenuItem1, "справкаToolStripMenuItem1");
						// 
						// содержаниеToolStripMenuItem1
						// 
						this.содержаниеToolStripMenuItem1.Name = "содержаниеToolStripMenuItem1";
						resources.ApplyResources(this.содержаниеToolStripMenuItem1, "содержаниеToolStripMenuItem1");
						// 
						// использованиеСправкиToolStripMenuItem1
						// 
						this.использованиеСправкиToolStripMenuItem1.Name = "использованиеСправкиToolStripMenuItem1";
						resources.ApplyResources(this.использованиеСправкиToolStripMenuItem1, "использованиеСправкиToolStripMenuItem1");
						// 
						// toolStripSeparator7
						// 
						this.toolStripSeparator7.Name = "toolStripSeparator7";
						resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
						// 
						// оПрограммеToolStripMenuItem1
						// 
						this.оПрограммеToolStripMenuItem1.Name = "оПрограммеToolStripMenuItem1";
						resources.ApplyResources(this.оПрограммеToolStripMenuItem1, "оПрограммеToolStripMenuItem1");
						// 
						// LensStrip
						// 
						this.LensStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.масштабToolStripMenuItem,
            this.сдвигToolStripMenuItem,
            this.положениеToolStripMenuItem,
            this.справкаToolStripMenuItem2});
						resources.ApplyResources(this.LensStrip, "LensStrip");
						this.LensStrip.Name = "LensStrip";
						this.LensStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
						// 
						// масштабToolStripMenuItem
						// 
						this.масштабToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.увеличитToolStripMenuItem,
            this.уменьшитьToolStripMenuItem,
            this.toolStripSeparator9,
            this.завершитьНастройкуToolStripMenuItem,
            this.убратьЛупуToolStripMenuItem});
						this.масштабToolStripMenuItem.Name = "масштабToolStripMenuItem";
						resources.ApplyResources(this.масштабToolStripMenuItem, "масштабToolStripMenuItem");
						// 
						// увеличитToolStripMenuItem
						// 
						this.увеличитToolStripMenuItem.Name = "увеличитToolStripMenuItem";
						resources.ApplyResources(this.увеличитToolStripMenuItem, "увеличитToolStripMenuItem");
						this.увеличитToolStripMenuItem.Click += new System.EventHandler(this.увеличитToolStripMenuItem_Click);
						// 
						// уменьшитьToolStripMenuItem
						// 
						this.уменьшитьToolStripMenuItem.Name = "уменьшитьToolStripMenuItem";
						resources.ApplyResources(this.уменьшитьToolStripMenuItem, "уменьшитьToolStripMenuItem");
						this.уменьшитьToolStripMenuItem.Click += new System.EventHandler(this.уменьшитьToolStripMenuItem_Click);
						// 
						// toolStripSeparator9
						// 
						this.toolStripSeparator9.Name = "toolStripSeparator9";
						resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
						// 
						// завершитьНастройкуToolStripMenuItem
						// 
						this.завершитьНастройкуToolStripMenuItem.Name = "завершитьНастройкуToolStripMenuItem";
						resources.ApplyResources(this.завершитьНастройкуToolStripMenuItem, "завершитьНастройкуToolStripMenuItem");
						this.завершитьНастройкуToolStripMenuItem.Click += new System.EventHandler(this.завершитьНастройкуToolStripMenuItem_Click);
						// 
						// убратьЛупуToolStripMenuItem
						// 
						this.убратьЛупуToolStripMenuItem.Name = "убратьЛупуToolStripMenuItem";
						resources.ApplyResources(this.убратьЛупуToolStripMenuItem, "убратьЛупуToolStripMenuItem");
						this.убратьЛупуToolStripMenuItem.Click += new System.EventHandler(this.убратьЛупуToolStripMenuItem_Click);
						// 
						// сдвигToolStripMenuItem
						// 
						this.сдвигToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.лупыToolStripMenuItem,
            this.визораToolStripMenuItem});
						this.сдвигToolStripMenuItem.Name = "сдвигToolStripMenuItem";
						resources.ApplyResources(this.сдвигToolStripMenuItem, "сдвигToolStripMenuItem");
						// 
						// лупыToolStripMenuItem
						// 
						this.лупыToolStripMenuItem.Name = "лупыToolStripMenuItem";
						resources.ApplyResources(this.лупыToolStripMenuItem, "лупыToolStripMenuItem");
						this.лупыToolStripMenuItem.Click += new System.EventHandler(this.лупыToolStripMenuItem_Click);
						// 
						// визораToolStripMenuItem
						// 
						this.визораToolStripMenuItem.Name = "визораToolStripMenuItem";
						resources.ApplyResources(this.визораToolStripMenuItem, "визораToolStripMenuItem");
						this.визораToolStripMenuItem.Click += new System.EventHandler(this.визораToolStripMenuItem_Click);
						// 
						// положениеToolStripMenuItem
						// 
						this.положениеToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.наЛучшейТочкеToolStripMenuItem,
            this.установкаПоВизоруToolStripMenuItem});
						this.положениеToolStripMenuItem.Name = "положениеToolStripMenuItem";
						resources.ApplyResources(this.положениеToolStripMenuItem, "положениеToolStripMenuItem");
						// 
						// наЛучшейТочкеToolStripMenuItem
						// 
						this.наЛучшейТочкеToolStripMenuItem.Name = "наЛучшейТочкеToolStripMenuItem";
						resources.ApplyResources(this.наЛучшейТочкеToolStripMenuItem, "наЛучшейТочкеToolStripMenuItem");
						this.наЛучшейТочкеToolStripMenuItem.Click += new System.EventHandler(this.наЛучшейТочкеToolStripMenuItem_Click);
						// 
						// установкаПоВизоруToolStripMenuItem
						// 
						this.установкаПоВизоруToolStripMenuItem.Name = "установкаПоВизоруToolStripMenuItem";
						resources.ApplyResources(this.установкаПоВизоруToolStripMenuItem, "установкаПоВизоруToolStripMenuItem");
						this.установкаПоВизоруToolStripMenuItem.Click += new System.EventHandler(this.установкаПоВизоруToolStripMenuItem_Click);
						// 
						// справкаToolStripMenuItem2
						// 
						this.справкаToolStripMenuItem2.Name = "справкаToolStripMenuItem2";
						resources.ApplyResources(this.справкаToolStripMenuItem2, "справкаToolStripMenuItem2");
						// 
						// StopStrip
						// 
						this.StopStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.остановитьToolStripMenuItem});
						resources.ApplyResources(this.StopStrip, "StopStrip");
						this.StopStrip.Name = "StopStrip";
						this.StopStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked_1);
						// 
						// остановитьToolStripMenuItem
						// 
						this.остановитьToolStripMenuItem.Name = "остановитьToolStripMenuItem";
						resources.ApplyResources(this.остановитьToolStripMenuItem, "остановитьToolStripMenuItem");
						this.остановитьToolStripMenuItem.Click += new System.EventHandler(this.остановитьToolStripMenuItem_Click);
						// 
						// StepByStepStrip
						// 
						this.StepByStepStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.шагToolStripMenuItem,
            this.безОстановаToolStripMenuItem,
            this.закрытьToolStripMenuItem,
            this.справкаToolStripMenuItem3});
						resources.ApplyResources(this.StepByStepStrip, "StepByStepStrip");
						this.StepByStepStrip.Name = "StepByStepStrip";
						this.StepByStepStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.StepByStepStrip_ItemClicked);
						// 
						// шагToolStripMenuItem
						// 
						this.шагToolStripMenuItem.Name = "шагToolStripMenuItem";
						resources.ApplyResources(this.шагToolStripMenuItem, "шагToolStripMenuItem");
						this.шагToolStripMenuItem.Click += new System.EventHandler(this.шагToolStripMenuItem_Click);
						// 
						// безОстановаToolStripMenuItem
						// 
						this.безОстановаToolStripMenuItem.Name = "безОстановаToolStripMenuItem";
						resources.ApplyResources(this.безОстановаToolStripMenuItem, "безОстановаToolStripMenuItem");
						this.безОстановаToolStripMenuItem.Click += new System.EventHandler(this.безОстановаToolStripMenuItem_Click);
						// 
						// закрытьToolStripMenuItem
						// 
						this.закрытьToolStripMenuItem.Name = "закрытьToolStripMenuItem";
						resources.ApplyResources(this.закрытьToolStripMenuItem, "закрытьToolStripMenuItem");
						this.закрытьToolStripMenuItem.Click += new System.EventHandler(this.закрытьToolStripMenuItem_Click);
						// 
						// справкаToolStripMenuItem3
						// 
						this.справкаToolStripMenuItem3.Name = "справкаToolStripMenuItem3";
						resources.ApplyResources(this.справкаToolStripMenuItem3, "справкаToolStripMenuItem3");
						// 
						// iterStepStrip
						// 
						this.iterStepStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.пускToolStripMenuItem,
            this.безОстановаToolStripMenuItem1,
            this.закрытьToolStripMenuItem1,
            this.справкаToolStripMenuItem4});
						resources.ApplyResources(this.iterStepStrip, "iterStepStrip");
						this.iterStepStrip.Name = "iterStepStrip";
						this.iterStepStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.iterStepStrip_ItemClicked);
						// 
						// пускToolStripMenuItem
						// 
						this.пускToolStripMenuItem.Name = "пускToolStripMenuItem";
						resources.ApplyResources(this.пускToolStripMenuItem, "пускToolStripMenuItem");
						this.пускToolStripMenuItem.Click += new System.EventHandler(this.шагToolStripMenuItem_Click);
						// 
						// безОстановаToolStripMenuItem1
						// 
						this.безОстановаToolStripMenuItem1.Name = "безОстановаToolStripMenuItem1";
						resources.ApplyResources(this.безОстановаToolStripMenuItem1, "безОстановаToolStripMenuItem1");
						this.безОстановаToolStripMenuItem1.Click += new System.EventHandler(this.безОстановаToolStripMenuItem_Click);
						// 
						// закрытьToolStripMenuItem1
						// 
						this.закрытьToolStripMenuItem1.Name = "закрытьToolStripMenuItem1";
						resources.ApplyResources(this.закрытьToolStripMenuItem1, "закрытьToolStripMenuItem1");
						this.закрытьToolStripMenuItem1.Click += new System.EventHandler(this.закрытьToolStripMenuItem_Click);
						// 
						// справкаToolStripMenuItem4
						// 
						this.справкаToolStripMenuItem4.Name = "справкаToolStripMenuItem4";
						resources.ApplyResources(this.справкаToolStripMenuItem4, "справкаToolStripMenuItem4");
						// 
						// seriesStrip
						// 
						this.seriesStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.пускToolStripMenuItem1,
            this.операционныеХарактеристикиToolStripMenuItem1,
            this.закрвтьToolStripMenuItem,
            this.справкаToolStripMenuItem5});
						resources.ApplyResources(this.seriesStrip, "seriesStrip");
						this.seriesStrip.Name = "seriesStrip";
						// 
						// пускToolStripMenuItem1
						// 
						this.пускToolStripMenuItem1.Name = "пускToolStripMenuItem1";
						resources.ApplyResources(this.пускToolStripMenuItem1, "пускToolStripMenuItem1");
						this.пускToolStripMenuItem1.Click += new System.EventHandler(this.пускToolStripMenuItem1_Click);
						// 
						// операционныеХарактеристикиToolStripMenuItem1
						// 
						this.операционныеХарактеристикиToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.показатьВКонцеToolStripMenuItem,
            this.показатьРаздельноToolStripMenuItem,
            this.показатьСовместноToolStripMenuItem});
						this.операционныеХарактеристикиToolStripMenuItem1.Name = "операционныеХарактеристикиToolStripMenuItem1";
						resources.ApplyResources(this.операционныеХарактеристикиToolStripMenuItem1, "операционныеХарактеристикиToolStripMenuItem1");
						// 
						// показатьВКонцеToolStripMenuItem
						// 
						this.показатьВКонцеToolStripMenuItem.CheckOnClick = true;
						this.показатьВКонцеToolStripMenuItem.Name = "показатьВКонцеToolStripMenuItem";
						resources.ApplyResources(this.показатьВКонцеToolStripMenuItem, "показатьВКонцеToolStripMenuItem");
						// 
						// показатьРаздельноToolStripMenuItem
						// 
						this.показатьРаздельноToolStripMenuItem.CheckOnClick = true;
						this.показатьРаздельноToolStripMenuItem.Name = "показатьРаздельноToolStripMenuItem";
						resources.ApplyResources(this.показатьРаздельноToolStripMenuItem, "показатьРаздельноToolStripMenuItem");
						this.показатьРаздельноToolStripMenuItem.Click += new System.EventHandler(this.показатьРаздельноToolStripMenuItem_Click);
						// 
						// показатьСовместноToolStripMenuItem
						// 
						this.показатьСовместноToolStripMenuItem.Name = "показатьСовместноToolStripMenuItem";
						resources.ApplyResources(this.показатьСовместноToolStripMenuItem, "показатьСовместноToolStripMenuItem");
						this.показатьСовместноToolStripMenuItem.Click += new System.EventHandler(this.показатьСовместноToolStripMenuItem_Click);
						// 
						// закрвтьToolStripMenuItem
						// 
						this.закрвтьToolStripMenuItem.Name = "закрвтьToolStripMenuItem";
						resources.ApplyResources(this.закрвтьToolStripMenuItem, "закрвтьToolStripMenuItem");
						this.закрвтьToolStripMenuItem.Click += new System.EventHandler(this.закрвтьToolStripMenuItem_Click);
						// 
						// справкаToolStripMenuItem5
						// 
						this.справкаToolStripMenuItem5.Name = "справкаToolStripMenuItem5";
						resources.ApplyResources(this.справкаToolStripMenuItem5, "справкаToolStripMenuItem5");
						// 
						// MainForm
						// 
						resources.ApplyResources(this, "$this");
						this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
						this.Controls.Add(this.mainMenu);
						this.Controls.Add(this.startMenu);
						this.Controls.Add(this.LensStrip);
						this.Controls.Add(this.StopStrip);
						this.Controls.Add(this.StepByStepStrip);
						this.Controls.Add(this.iterStepStrip);
						this.Controls.Add(this.seriesStrip);
						this.IsMdiContainer = true;
						this.MainMenuStrip = this.mainMenu;
						this.Name = "MainForm";
						this.Load += new System.EventHandler(this.MainForm_Load);
						this.MdiChildActivate += new System.EventHandler(this.MainForm_MdiChildActivate);
						this.Resize += new System.EventHandler(this.MainForm_Resize);
						this.mainMenu.ResumeLayout(false);
						this.mainMenu.PerformLayout();
						this.startMenu.ResumeLayout(false);
						this.startMenu.PerformLayout();
						this.LensStrip.ResumeLayout(false);
						this.LensStrip.PerformLayout();
						this.StopStrip.ResumeLayout(false);
						this.StopStrip.PerformLayout();
						this.StepByStepStrip.ResumeLayout(false);
						this.StepByStepStrip.PerformLayout();
						this.iterStepStrip.ResumeLayout(false);
						this.iterStepStrip.PerformLayout();
						this.seriesStrip.ResumeLayout(false);
						this.seriesStrip.PerformLayout();
						this.ResumeLayout(false);
						this.PerformLayout();

        }

#endregion
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem экспериментToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem архивToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem загрузитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сохранитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem новыйToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem расположитьСтопкойToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem показатьВсеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem упорядочитьПиктограммыToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem закрытьВсеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem задачуToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem заданиеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem задачаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem стандартныйНаборToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem формульноеЗаданиеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem случайныйДатчикToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem методToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem стандартныйМеетодToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem новыйМетодToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem параметрыToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem поискToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem вАктивномОкнеToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem графикаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem функцияToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem датчикиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem графическоеРедактированиеToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem печатьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem вАктивномОкнеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem воВсехОкнахToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem параметрыСтраницыToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem настройкаПечатиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem копироватьВБуферОбменаToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem завершитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem лупаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem задачуToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem заданиеToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem всеЗаданияToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem запомнитьКакОбразецToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem взятьОбразецToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem копироватьВоВсеОкнаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem поТочкамРавномернойСеткиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem поТочкамВыполненыхИтерацийToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem воВсехОкнахToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem пРодолжитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem темпПоказаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem выполнитьСериюToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem операционныеХарактеристикиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem журналЭкспериментовToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem результатToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem записатьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem итогиToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem показатьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem обнулитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem обнулитьToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem автозаписьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem применятьВоВсехОкнахToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem показатьToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem диаграммаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сравнитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сравнитьИДиаграммаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem настройкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem английскийToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem цветToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem изменитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem чернобелаяПалитраToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сохранитьToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem загрузитьToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem содержаниеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem использованиеСправкиToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem оПрограммеToolStripMenuItem;
        private System.Windows.Forms.MenuStrip startMenu;
        private System.Windows.Forms.ToolStripMenuItem началоToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem выполнитьНовыйЭкспериментToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem загрузитьПакетЗаданийToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem содержаниеToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem использованиеСправкиToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem оПрограммеToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem завершитьToolStripMenuItem1;
        private System.Windows.Forms.MenuStrip LensStrip;
        private System.Windows.Forms.ToolStripMenuItem масштабToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem увеличитToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem уменьшитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem завершитьНастройкуToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem убратьЛупуToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сдвигToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem лупыToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem визораToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem положениеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem наЛучшейТочкеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem установкаПоВизоруToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem2;
        private System.Windows.Forms.MenuStrip StopStrip;
        private System.Windows.Forms.ToolStripMenuItem остановитьToolStripMenuItem;
        private System.Windows.Forms.MenuStrip StepByStepStrip;
        private System.Windows.Forms.ToolStripMenuItem шагToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem безОстановаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem закрытьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem3;
        private System.Windows.Forms.MenuStrip iterStepStrip;
        private System.Windows.Forms.ToolStripMenuItem пускToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem безОстановаToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem закрытьToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem сравнитьСРучнымПоискомToolStripMenuItem;
        private System.Windows.Forms.MenuStrip seriesStrip;
        private System.Windows.Forms.ToolStripMenuItem пускToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem операционныеХарактеристикиToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem закрвтьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem показатьВКонцеToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem показатьРаздельноToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem показатьСовместноToolStripMenuItem;
    }
}
