-- The question bank's tables, as ExamDbContext maps them. Entity Framework's SQLite provider
-- cannot create tables, so a new database is made from this file.
CREATE TABLE QuestionType (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT,
    IsOperationType INTEGER NOT NULL DEFAULT 0,
    ScoreType TEXT,
    WrapperType TEXT
);
CREATE TABLE Knowledge (
    Id TEXT PRIMARY KEY,
    Name TEXT,
    SourceCode TEXT,
    ExcisedCount INTEGER NOT NULL DEFAULT 0,
    ErrorCount INTEGER NOT NULL DEFAULT 0,
    ParentId TEXT REFERENCES Knowledge(Id)
);
CREATE TABLE Subject (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT,
    "Order" INTEGER NOT NULL DEFAULT 0,
    RootId TEXT REFERENCES Knowledge(Id)
);
CREATE TABLE PaperSolution (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT,
    SubjectCode TEXT,
    ProductId TEXT NOT NULL,
    ExamTimeSpan INTEGER NOT NULL DEFAULT 0
);
CREATE TABLE SolutionQuestionType (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Score REAL NOT NULL DEFAULT 0,
    TotalCount INTEGER NOT NULL DEFAULT 0,
    SolutionId INTEGER REFERENCES PaperSolution(Id),
    QuestionTypeId INTEGER REFERENCES QuestionType(Id),
    SubjectId INTEGER REFERENCES Subject(Id)
);
CREATE TABLE Question (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Title TEXT,
    Answer TEXT,
    StudentAnswer TEXT,
    Analyse TEXT,
    SourceAttach BLOB,
    AnswerAttach BLOB,
    SourceNo INTEGER NOT NULL DEFAULT 0,
    Collected INTEGER NOT NULL DEFAULT 0,
    ExtractionTimes INTEGER NOT NULL DEFAULT 0,
    ErrorTimes INTEGER NOT NULL DEFAULT 0,
    Score INTEGER NOT NULL DEFAULT 0,
    GradeScore INTEGER NOT NULL DEFAULT 0,
    LastDateTime DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    ErrorMessage TEXT,
    Note_Content TEXT,
    Note_CreateDate DATETIME NOT NULL DEFAULT '0001-01-01 00:00:00',
    Note_Times INTEGER NOT NULL DEFAULT 0,
    KnowledgeId TEXT REFERENCES Knowledge(Id),
    QuestionTypeId INTEGER REFERENCES QuestionType(Id),
    SubjectId INTEGER REFERENCES Subject(Id)
);
CREATE TABLE SetInfo (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    No INTEGER NOT NULL,
    QuestionId INTEGER REFERENCES Question(Id)
);
CREATE TABLE ExamHistory (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    ExamTimes INTEGER NOT NULL DEFAULT 0,
    LastExamTime DATETIME NOT NULL,
    VirtualExam INTEGER NOT NULL DEFAULT 0,
    SetNo INTEGER NOT NULL DEFAULT 0,
    TotalScore INTEGER NOT NULL DEFAULT 0,
    LastScore INTEGER NOT NULL DEFAULT 0
);
